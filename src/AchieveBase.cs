/*
 * Holds the shared achievement state and UI references that AchieveAction reads and writes,
 * indexed by slot in parallel arrays.
 */
using UnityEngine;

public class AchieveBase : MonoBehaviour {
    #region singleton

    static AchieveBase _instance;

    public static AchieveBase Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(AchieveBase)) as AchieveBase;
            }

            return _instance;
        }
    }
    #endregion singleton

    /// <summary>
    /// 0 means in progress and 1 means reached; _get_state uses 1 for claimed.
    /// </summary>
    public int[] _clear_state; // 클리어 상태  
    public int[] _get_state; // 받기상태
    public GameObject[] _take_btn; // 받기버튼
    public GameObject[] _get_complete; // 받기완료
    public int[] _achieve_count; // 도전 횟수
    

    public UILabel[] _name; // 업적명
    public UILabel[] _dia; // 다이아
    public UILabel[] _count; // 횟수
    public UILabel _label_pop;

    public GameObject _obj_pop;
    public GameObject _pop_parent;
}
