/*
 * Shows or hides adventure button objects every frame according to AdventureSword's current
 * _have_sword count.
 */
using UnityEngine;

public class AdventureShowCanEnter : MonoBehaviour
{
    #region singleton

    static AdventureShowCanEnter _instance;

    public static AdventureShowCanEnter Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(AdventureShowCanEnter)) as AdventureShowCanEnter;
            }

            return _instance;
        }
    }

    #endregion singleton

    public GameObject _obj_infinity_btn;
    public GameObject[] _obj_touchnical_btn;
    public GameObject[] _obj_normal_btn;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so the buttons follow the count without any caller having to
        // refresh them.
        ShowBtnUi();
    }

    public void ShowBtnUi()
    {
        // The infinity and touchnical objects are active below 3 swords and inactive at 3 or more.
        // The two conditions are complementary, so exactly one block runs.
        if (AdventureSword.Instance._have_sword < 3)
        {
            _obj_infinity_btn.gameObject.SetActive(true);
            for (int i = 0; i < _obj_touchnical_btn.Length; i++)
            {
                _obj_touchnical_btn[i].gameObject.SetActive(true);
            }
        }

        if (AdventureSword.Instance._have_sword >= 3)
        {
            _obj_infinity_btn.gameObject.SetActive(false);
            for (int i = 0; i < _obj_touchnical_btn.Length; i++)
            {
                _obj_touchnical_btn[i].gameObject.SetActive(false);
            }
        }
        // Normal objects are active only below 1 sword and hidden at 1 or more.
        for (int i = 0; i < _obj_normal_btn.Length; i++)
        {
            if (AdventureSword.Instance._have_sword < 1)
            {
                _obj_normal_btn[i].gameObject.SetActive(true);
            }
            if (AdventureSword.Instance._have_sword >= 1)
            {
                _obj_normal_btn[i].gameObject.SetActive(false);
            }
        }
    }
}
