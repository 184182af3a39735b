/*
 * Holds five parallel arrays of skill icons, indexed by tap item, which TapItemList switches on as
 * an item reaches levels 10, 25, 75, 150 and 250.
 */
using UnityEngine;

public class TapItemSkill : MonoBehaviour
{
    private static TapItemSkill _instance;
    public static TapItemSkill Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(TapItemSkill)) as TapItemSkill;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Index i in each array belongs to tap item i, so each array must cover every item index
    /// TapItemList loops over.
    /// </summary>
    public GameObject[] _skill_icon_01;
    public GameObject[] _skill_icon_02;
    public GameObject[] _skill_icon_03;
    public GameObject[] _skill_icon_04;
    public GameObject[] _skill_icon_05;
    
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
