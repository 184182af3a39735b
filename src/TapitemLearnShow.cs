/*
 * Every frame, decides for slots 1 to 21 whether the "can learn" or "not learn" object is active.
 * It reads item levels in TapItemList, hunt states in AdventureBase and buy flags in TapItemBase;
 * slot 0 is not touched. Slots 1 to 9 unlock when the previous item reaches level 20. Slots 12,
 * 14, 15, 16, 19, 20 and 21 unlock when one specific earlier item reaches level 50. Slots 10, 11,
 * 13, 17 and 18 follow a flag equal to 1.
 */
using UnityEngine;

public class TapitemLearnShow : MonoBehaviour
{
    private static TapitemLearnShow _instance;
    public static TapitemLearnShow Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(TapitemLearnShow)) as TapitemLearnShow;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Both arrays must have at least 22 entries, because index 21 is used.
    /// </summary>
    public GameObject[]  _obj_can_learn;
    public GameObject[] _obj_not_learn;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ShowUI();
    }

    public void ShowUI()
    {
        // Slot i depends on item i − 1. For example, slot 3 turns learnable once item 2 is at
        // level 20 or higher.
        for (int i = 1; i < 10; i++)
        {
            if (TapItemList.Instance._item_level[i - 1] < 20)
            {
                _obj_can_learn[i].gameObject.SetActive(false);
                _obj_not_learn[i].gameObject.SetActive(true);
            }

            if (TapItemList.Instance._item_level[i - 1] >= 20)
            {
                _obj_can_learn[i].gameObject.SetActive(true);
                _obj_not_learn[i].gameObject.SetActive(false);
            }
        }


        // Flag-driven slots (10, 11, 13, 17, 18) are only switched to learnable. If the flag is
        // anything but 1, both objects keep their current active state.
        if (AdventureBase.Instance._hd_hunt_state[0] == 1)
        {
            _obj_can_learn[10].gameObject.SetActive(true);
            _obj_not_learn[10].gameObject.SetActive(false);
        }

        if (AdventureBase.Instance._hd_hunt_state[1] == 1)
        {
            _obj_can_learn[11].gameObject.SetActive(true);
            _obj_not_learn[11].gameObject.SetActive(false);
        }

        // Slot 12 depends on item 9 reaching level 50, not on the slot just before it.
        if (TapItemList.Instance._item_level[9] < 50)
        {
            _obj_can_learn[12].gameObject.SetActive(false);
            _obj_not_learn[12].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[9] >= 50)
        {
            _obj_can_learn[12].gameObject.SetActive(true);
            _obj_not_learn[12].gameObject.SetActive(false);
        }

        
        if (TapItemBase.Instance._buy_state_13 == 1)
        {
            _obj_can_learn[13].gameObject.SetActive(true);
            _obj_not_learn[13].gameObject.SetActive(false);
        }
        

        // Slot 14 follows item 12, slot 15 follows item 14 and slot 16 follows item 15; items 13
        // and 17 to 18 are not checked for levels.
        if (TapItemList.Instance._item_level[12] < 50)
        {
            _obj_can_learn[14].gameObject.SetActive(false);
            _obj_not_learn[14].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[12] >= 50)
        {
            _obj_can_learn[14].gameObject.SetActive(true);
            _obj_not_learn[14].gameObject.SetActive(false);
        }

        if (TapItemList.Instance._item_level[14] < 50)
        {
            _obj_can_learn[15].gameObject.SetActive(false);
            _obj_not_learn[15].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[14] >= 50)
        {
            _obj_can_learn[15].gameObject.SetActive(true);
            _obj_not_learn[15].gameObject.SetActive(false);
        }

        if (TapItemList.Instance._item_level[15] < 50)
        {
            _obj_can_learn[16].gameObject.SetActive(false);
            _obj_not_learn[16].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[15] >= 50)
        {
            _obj_can_learn[16].gameObject.SetActive(true);
            _obj_not_learn[16].gameObject.SetActive(false);
        }

        // Slots 17 and 18 use their own buy flags on TapItemBase rather than any item level.
        if (TapItemBase.Instance._buy_state_17 == 1)
        {
            _obj_can_learn[17].gameObject.SetActive(true);
            _obj_not_learn[17].gameObject.SetActive(false);
        }

        if (TapItemBase.Instance._buy_state_18 == 1)
        {
            _obj_can_learn[18].gameObject.SetActive(true);
            _obj_not_learn[18].gameObject.SetActive(false);
        }

        // Slot 19 follows item 16, while slots 20 and 21 follow items 19 and 20, each needing
        // level 50.
        if (TapItemList.Instance._item_level[16] < 50)
        {
            _obj_can_learn[19].gameObject.SetActive(false);
            _obj_not_learn[19].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[16] >= 50)
        {
            _obj_can_learn[19].gameObject.SetActive(true);
            _obj_not_learn[19].gameObject.SetActive(false);
        }



        if (TapItemList.Instance._item_level[19] < 50)
        {
            _obj_can_learn[20].gameObject.SetActive(false);
            _obj_not_learn[20].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[19] >= 50)
        {
            _obj_can_learn[20].gameObject.SetActive(true);
            _obj_not_learn[20].gameObject.SetActive(false);
        }

        if (TapItemList.Instance._item_level[20] < 50)
        {
            _obj_can_learn[21].gameObject.SetActive(false);
            _obj_not_learn[21].gameObject.SetActive(true);
        }

        if (TapItemList.Instance._item_level[20] >= 50)
        {
            _obj_can_learn[21].gameObject.SetActive(true);
            _obj_not_learn[21].gameObject.SetActive(false);
        }
    }
}
