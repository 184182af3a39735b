/*
 * Tracks achievement progress and rewards, keeping all state in the arrays of the scene's
 * AchieveBase and reading thresholds from its own inspector arrays. Gameplay code calls one
 * checker per category: taps, dungeon best floor, tap item levels, worker item levels and opened
 * stages. A checker that sees a threshold reached marks the slot cleared, pins its count to the
 * threshold, writes the popup label and spawns a timed popup. ShowUI copies counts, names and
 * reward amounts into the list and toggles claim buttons. TakeReward adds the diamond reward,
 * marks the slot claimed and saves. Slot i reads its text and reward from table row 10001 + i.
 */
using UnityEngine;

public class AchieveAction : MonoBehaviour
{
    #region singleton

    static AchieveAction _instance;

    /// <summary>
    /// Looked up with FindObjectOfType on first access and cached. It stays null while no
    /// AchieveAction is in the scene, and the lookup repeats on each access until one is found.
    /// </summary>
    public static AchieveAction Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(AchieveAction)) as AchieveAction;
            }

            return _instance;
        }
    }

    #endregion singleton

    /// <summary>
    /// Entries 0 to 4 are the tap-count thresholds for slots 0 to 4, which TouchAchieve reaches in
    /// order.
    /// </summary>
    public int[] _touch_count; // 탭횟수
    /// <summary>
    /// Entries 0 to 4 are best-floor values for slots 5 to 9, matched by equality in
    /// InfinityDungeon.
    /// </summary>
    public int[] _infinity_dungeon; // 무한던전
    /// <summary>
    /// Entries 0 to 8 are the levels of tap items 1 to 9 for slots 10 to 18.
    /// </summary>
    public int[] _tap_level; // 구입패시브
    /// <summary>
    /// Entries 0 to 7 are the levels of worker items 0 to 7 for slots 19 to 26.
    /// </summary>
    public int[] _worker_level; // 구입버튼
    /// <summary>
    /// Entries 0 to 2 are compared with AdventureBase._Open_gate_state for slots 27 to 29.
    /// </summary>
    public int[] _stage_count; // 스테이지 클리어

    /// <summary>
    /// ShowBTn first reveals claim buttons for cleared slots, then ShowUnShowBtn hides them again
    /// for slots already claimed, so this order decides the final button state.
    /// </summary>
    public void ShowUI()
    {
        ShowBTn();
        ShowUnShowBtn();
    }

    public void ShowBTn()
    {
        // All three loops run to _clear_state.Length, so _count, _name, _achieve_count, _take_btn
        // and _dia must be at least that long.
        for (int i = 0; i < AchieveBase.Instance._clear_state.Length; i++)
        {
            AchieveBase.Instance._count[i].text = AchieveBase.Instance._achieve_count[i].ToString();
        }

        for (int i = 0; i < AchieveBase.Instance._clear_state.Length; i++)
        {
            // Slot i uses table row 10001 + i; for example slot 0 reads row 10001 and slot 29
            // reads row 10030.
            AchieveBase.Instance._name[i].text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10001 + i);
        }

        for (int i = 0; i < AchieveBase.Instance._clear_state.Length; i++)
        {
            // Only cleared slots get a visible claim button and a reward amount. Buttons are never
            // hidden here, so a slot that is not cleared keeps whatever state the scene gave it.
            if (AchieveBase.Instance._clear_state[i] == 1)
            {
                AchieveBase.Instance._take_btn[i].gameObject.SetActive(true);
                AchieveBase.Instance._dia[i].text = SlXmlMgr.Instance.GetInt("Achieve", "Dia", 10001 + i).ToString();
            }
        }
    }

    /// <summary>
    /// Grants the reward of slot _num. The loop only acts when i == _num, so an index outside
    /// _get_state does nothing; for _num = 3 the player gets the Dia value of row 10004.
    /// </summary>
    public void TakeReward(int _num)
    {
        for (int i = 0; i < AchieveBase.Instance._get_state.Length; i++)
        {
            if (_num == i)
            {
                // Diamonds are added before UpdateUI so the displayed total includes the reward.
                MC2UserInfo.Instance._have_diamond += SlXmlMgr.Instance.GetInt("Achieve", "Dia", 10001 + i);
                MC2UserInfo.Instance.UpdateUI();
                // The slot is marked claimed before ShowUnShowBtn, so that call swaps its claim
                // button for the completed marker, and before SaveGameData, so the save runs after
                // both the diamond and the claim change.
                AchieveBase.Instance._get_state[i] = 1;
                ShowUnShowBtn();
                GetPop();


                SaveManager.Instance.SaveGameData();
            }
        }
    }

    /// <summary>
    /// Hides the claim button and shows the completed marker for every slot whose _get_state is 1;
    /// slots with any other value are left untouched.
    /// </summary>
    public void ShowUnShowBtn()
    {
        for (int i = 0; i < AchieveBase.Instance._get_state.Length; i++)
        {
            if (AchieveBase.Instance._get_state[i] == 1)
            {
                AchieveBase.Instance._take_btn[i].gameObject.SetActive(false);
                AchieveBase.Instance._get_complete[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the shared one-button success popup with UI text 20041 as its message.
    /// </summary>
    public void GetPop()
    {
        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20041);
        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
    }

    /// <summary>
    /// Advances the tap achievements in order. Each call adds one only to the first uncleared slot
    /// of 0 to 4 whose predecessor is cleared, so taps made before slot 0 clears never count toward
    /// slot 1. Once slot 4 is cleared, every branch fails and taps are no longer counted.
    /// </summary>
    public void TouchAchieve()
    {
        if (AchieveBase.Instance._clear_state[0] == 0)
        {
            AchieveBase.Instance._achieve_count[0]++;
            // The count is pinned to the threshold on reaching it. For example, with
            // _touch_count[0] = 100 the hundredth tap sets the count to 100, clears slot 0 and
            // pops, and the next tap counts toward slot 1.
            if (AchieveBase.Instance._achieve_count[0] >= _touch_count[0])
            {
                AchieveBase.Instance._achieve_count[0] = _touch_count[0];
                AchieveBase.Instance._clear_state[0] = 1;
                AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10001) + " " + SlXmlMgr.Instance.GetUIText(12103);
                Pop();
            }
        }
        else if (AchieveBase.Instance._clear_state[0] == 1 && AchieveBase.Instance._clear_state[1] == 0)
        {
            // Same step for slot 1, reached only after slot 0 is cleared. Slots 2 to 4 below
            // follow the same pattern with their own thresholds and rows 10003 to 10005.
            AchieveBase.Instance._achieve_count[1]++;
            if (AchieveBase.Instance._achieve_count[1] >= _touch_count[1])
            {
                AchieveBase.Instance._achieve_count[1] = _touch_count[1];
                AchieveBase.Instance._clear_state[1] = 1;
                AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10002) + " " + SlXmlMgr.Instance.GetUIText(12103);
                Pop();
            }
        }
        else if (AchieveBase.Instance._clear_state[1] == 1 && AchieveBase.Instance._clear_state[2] == 0)
        {
            AchieveBase.Instance._achieve_count[2]++;
            if (AchieveBase.Instance._achieve_count[2] >= _touch_count[2])
            {
                AchieveBase.Instance._achieve_count[2] = _touch_count[2];
                AchieveBase.Instance._clear_state[2] = 1;
                AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10003) + " " + SlXmlMgr.Instance.GetUIText(12103);
                Pop();
            }
        }
        else if (AchieveBase.Instance._clear_state[2] == 1 && AchieveBase.Instance._clear_state[3] == 0)
        {
            AchieveBase.Instance._achieve_count[3]++;
            if (AchieveBase.Instance._achieve_count[3] >= _touch_count[3])
            {
                AchieveBase.Instance._achieve_count[3] = _touch_count[3];
                AchieveBase.Instance._clear_state[3] = 1;
                AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10004) + " " + SlXmlMgr.Instance.GetUIText(12103);
                Pop();
            }
        }
        else if (AchieveBase.Instance._clear_state[3] == 1 && AchieveBase.Instance._clear_state[4] == 0)
        {
            AchieveBase.Instance._achieve_count[4]++;
            if (AchieveBase.Instance._achieve_count[4] >= _touch_count[4])
            {
                AchieveBase.Instance._achieve_count[4] = _touch_count[4];
                AchieveBase.Instance._clear_state[4] = 1;
                AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10005) + " " + SlXmlMgr.Instance.GetUIText(12103);
                Pop();
            }
        }
    }

    /// <summary>
    /// Checks slots 5 to 9 against the current best floor. Each check is independent and uses
    /// equality, so a slot clears only if this runs while _best_floor holds exactly that threshold.
    /// The _clear_state guard skips a slot once it is cleared, so each slot pops only once.
    /// </summary>
    public void InfinityDungeon()
    {
        if (AchieveBase.Instance._clear_state[5] == 0 && AdventureMonsterEnter.Instance._best_floor == _infinity_dungeon[0])
        {
            // The count is set straight to the threshold rather than incremented, so the list
            // shows the full value.
            AchieveBase.Instance._achieve_count[5] = _infinity_dungeon[0];
            AchieveBase.Instance._clear_state[5] = 1;
            // _label_pop is overwritten before every Pop, so when several checks pass in one call
            // the label ends with the last slot's text.
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10006) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[6] == 0 && AdventureMonsterEnter.Instance._best_floor == _infinity_dungeon[1])
        {
            AchieveBase.Instance._achieve_count[6] = _infinity_dungeon[1];
            AchieveBase.Instance._clear_state[6] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10007) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[7] == 0 && AdventureMonsterEnter.Instance._best_floor == _infinity_dungeon[2])
        {
            AchieveBase.Instance._achieve_count[7] = _infinity_dungeon[2];
            AchieveBase.Instance._clear_state[7] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10008) + " " + SlXmlMgr.Instance.GetUIText(12103);

            Pop();
        }
        if (AchieveBase.Instance._clear_state[8] == 0 && AdventureMonsterEnter.Instance._best_floor == _infinity_dungeon[3])
        {
            AchieveBase.Instance._achieve_count[8] = _infinity_dungeon[3];
            AchieveBase.Instance._clear_state[8] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10009) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[9] == 0 && AdventureMonsterEnter.Instance._best_floor == _infinity_dungeon[4])
        {
            AchieveBase.Instance._achieve_count[9] = _infinity_dungeon[4];
            AchieveBase.Instance._clear_state[9] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10010) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
    }

    /// <summary>
    /// Checks slots 10 to 18 against tap item levels with an offset of one. Slot 10 compares
    /// _item_level[1] with _tap_level[0], up to slot 18, which compares _item_level[9] with
    /// _tap_level[8]; item 0 is not checked here.
    /// </summary>
    public void LearnTap()
    {
        if (AchieveBase.Instance._clear_state[10] == 0 && TapItemList.Instance._item_level[1] == _tap_level[0])
        {
            AchieveBase.Instance._achieve_count[10] = _tap_level[0];
            AchieveBase.Instance._clear_state[10] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10011) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[11] == 0 && TapItemList.Instance._item_level[2] == _tap_level[1])
        {
            AchieveBase.Instance._achieve_count[11] = _tap_level[1];
            AchieveBase.Instance._clear_state[11] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10012) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[12] == 0 && TapItemList.Instance._item_level[3] == _tap_level[2])
        {
            AchieveBase.Instance._achieve_count[12] = _tap_level[2];
            AchieveBase.Instance._clear_state[12] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10013) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[13] == 0 && TapItemList.Instance._item_level[4] == _tap_level[3])
        {
            AchieveBase.Instance._achieve_count[13] = _tap_level[3];
            AchieveBase.Instance._clear_state[13] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10014) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[14] == 0 && TapItemList.Instance._item_level[5] == _tap_level[4])
        {
            AchieveBase.Instance._achieve_count[14] = _tap_level[4];
            AchieveBase.Instance._clear_state[14] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10015) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[15] == 0 && TapItemList.Instance._item_level[6] == _tap_level[5])
        {
            AchieveBase.Instance._achieve_count[15] = _tap_level[5];
            AchieveBase.Instance._clear_state[15] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10016) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[16] == 0 && TapItemList.Instance._item_level[7] == _tap_level[6])
        {
            AchieveBase.Instance._achieve_count[16] = _tap_level[6];
            AchieveBase.Instance._clear_state[16] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10017) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[17] == 0 && TapItemList.Instance._item_level[8] == _tap_level[7])
        {
            AchieveBase.Instance._achieve_count[17] = _tap_level[7];
            AchieveBase.Instance._clear_state[17] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10018) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[18] == 0 && TapItemList.Instance._item_level[9] == _tap_level[8])
        {
            AchieveBase.Instance._achieve_count[18] = _tap_level[8];
            AchieveBase.Instance._clear_state[18] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10019) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
    }

    /// <summary>
    /// Checks slots 19 to 26 against worker item levels 0 to 7 with no offset, so slot 19 compares
    /// _item_level[0] with _worker_level[0]. Like the other checkers, it needs the level to equal
    /// the threshold at call time.
    /// </summary>
    public void LearnWorker()
    {
        if (AchieveBase.Instance._clear_state[19] == 0 && WorkerItemList.Instance._item_level[0] == _worker_level[0])
        {
            AchieveBase.Instance._achieve_count[19] = _worker_level[0];
            AchieveBase.Instance._clear_state[19] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10020) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[20] == 0 && WorkerItemList.Instance._item_level[1] == _worker_level[1])
        {
            AchieveBase.Instance._achieve_count[20] = _worker_level[1];
            AchieveBase.Instance._clear_state[20] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10021) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[21] == 0 && WorkerItemList.Instance._item_level[2] == _worker_level[2])
        {
            AchieveBase.Instance._achieve_count[21] = _worker_level[2];
            AchieveBase.Instance._clear_state[21] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10022) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[22] == 0 && WorkerItemList.Instance._item_level[3] == _worker_level[3])
        {
            AchieveBase.Instance._achieve_count[22] = _worker_level[3];
            AchieveBase.Instance._clear_state[22] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10023) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[23] == 0 && WorkerItemList.Instance._item_level[4] == _worker_level[4])
        {
            AchieveBase.Instance._achieve_count[23] = _worker_level[4];
            AchieveBase.Instance._clear_state[23] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10024) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[24] == 0 && WorkerItemList.Instance._item_level[5] == _worker_level[5])
        {
            AchieveBase.Instance._achieve_count[24] = _worker_level[5];
            AchieveBase.Instance._clear_state[24] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10025) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[25] == 0 && WorkerItemList.Instance._item_level[6] == _worker_level[6])
        {
            AchieveBase.Instance._achieve_count[25] = _worker_level[6];
            AchieveBase.Instance._clear_state[25] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10026) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[26] == 0 && WorkerItemList.Instance._item_level[7] == _worker_level[7])
        {
            AchieveBase.Instance._achieve_count[26] = _worker_level[7];
            AchieveBase.Instance._clear_state[26] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10027) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
    } 

    /// <summary>
    /// Checks slots 27 to 29 against AdventureBase._Open_gate_state. Slot 29 is the highest index
    /// any checker writes, so _clear_state and _achieve_count need at least 30 entries.
    /// </summary>
    public void StageClear()
    {
        if (AchieveBase.Instance._clear_state[27] == 0 && AdventureBase.Instance._Open_gate_state == _stage_count[0])
        {
            AchieveBase.Instance._achieve_count[27] = _stage_count[0];
            AchieveBase.Instance._clear_state[27] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10028) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[28] == 0 && AdventureBase.Instance._Open_gate_state == _stage_count[1])
        {
            AchieveBase.Instance._achieve_count[28] = _stage_count[1];
            AchieveBase.Instance._clear_state[28] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10029) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
        if (AchieveBase.Instance._clear_state[29] == 0 && AdventureBase.Instance._Open_gate_state == _stage_count[2])
        {
            AchieveBase.Instance._achieve_count[29] = _stage_count[2];
            AchieveBase.Instance._clear_state[29] = 1;
            AchieveBase.Instance._label_pop.text = SlXmlMgr.Instance.GetText("Achieve", "Name", 10030) + " " + SlXmlMgr.Instance.GetUIText(12103);
            Pop();
        }
    }

    /// <summary>
    /// Spawns one copy of _obj_pop under _pop_parent. The checkers call this once per slot they
    /// clear, so several clears in one call stack their popups at the same spot.
    /// </summary>
    public void Pop() // 통합팝업
    {
        GameObject obj = Instantiate(AchieveBase.Instance._obj_pop) as GameObject;
        // The prefab's local scale is saved before reparenting, because assigning transform.parent
        // keeps the world transform and would otherwise change the local scale under the new
        // parent.
        Vector3 local = obj.transform.localScale;
        obj.transform.parent = AchieveBase.Instance._pop_parent.transform;
        // Places the popup 300 units above the parent's origin, in the parent's local space.
        obj.transform.localPosition = new Vector3(0, 300, 0); //포지션 지정
        obj.transform.localScale = local;
        // Each copy removes itself after 3 seconds, so nothing else has to close it.
        Destroy(obj, 3.0f);
    }
}
