/*
 * Runs a single repeating quest as a small state machine. While in WAIT it counts down a cooldown,
 * then switches to ING, picks a random quest row and shows it. Gameplay calls QuestAction or
 * QuestActionHunt, which advance the counter only for quests in their own row range. Reaching the
 * row's Count moves the state to DONE. GetDia then pays the row's Dia reward, returns to WAIT with
 * a zero count and saves.
 */
using UnityEngine;

public class QuestBase : MonoBehaviour
{
    static QuestBase _instance;

    public static QuestBase Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(QuestBase)) as QuestBase;
            }

            return _instance;
        }
    }

    public GameObject _mark_reward_wait;
    public GameObject _mark_complete;
    public GameObject _mark_new;
    public GameObject _ing;
    public GameObject _no_ing;
    public GameObject _btn_unlock;
    public GameObject _obj_parent;

    public float _quest_cool_time;
    public float _quest_cool_time_target;

    public int _reward;
    public int _state;
    public int _num_count;
    public int _count;
    public int _count_target;

    public UILabel _label_ment;
    public UILabel _label_time;
    public UILabel _label_reward;
    public UILabel _label_count;
    public UILabel _label_count_target;

    void Update()
    {
        // Only WAIT ticks the timer; in ING and DONE it stays at the value set when the quest
        // started. The label splits whole seconds into digits, so 125.7 s shows as "02 m : 05 s".
        if (_state == (int)EQUEST.WAIT)
        {
            _quest_cool_time -= Time.deltaTime;
            int min10 = (int)_quest_cool_time / 60 / 10;
            int min1 = (int)_quest_cool_time / 60 % 10;
            int sec10 = (int)_quest_cool_time % 60 / 10;
            int sec1 = (int)_quest_cool_time % 60 % 10;
            _label_time.text = min10.ToString() + min1.ToString() + " m : " + sec10.ToString() + sec1.ToString() + " s";
            if (_quest_cool_time <= 0) // 타이머 시간이 0이 되었을 시
            {
                _state = (int)EQUEST.ING;
                // The timer is reset to full length here so the next WAIT phase starts from
                // _quest_cool_time_target.
                _quest_cool_time = _quest_cool_time_target;
                _no_ing.gameObject.SetActive(false);
                CallQuest();
                CallQuestObj();
            }
        }
    }

    public void CallQuest() //  진행상태 호출
    {
        // Random.Range with int arguments excludes the upper bound, so num is one of rows 10001 to
        // 10020.
        int num = UnityEngine.Random.Range(10001, 10021);
        _num_count = num;
        _label_ment.text = SlXmlMgr.Instance.GetText("Quest", "Name", num);
        _label_reward.text = SlXmlMgr.Instance.GetString("Quest", "Dia", num);
        _label_count_target.text = SlXmlMgr.Instance.GetString("Quest", "Count", num);
        _ing.gameObject.SetActive(true);
    }

    public void CallQuestObj() // 퀘스트 진행 시 호출될 팝업
    {
        GameObject obj = Instantiate(_mark_new) as GameObject;
        Vector3 local = obj.transform.localScale;
        obj.transform.parent = _obj_parent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0); //포지션 지정
        obj.transform.localScale = local;
        Destroy(obj, 2.5f);
    }

    public void CallQuestCompleteObj() // 퀘스트완료 시 호출될 팝업
    {
        GameObject obj = Instantiate(_mark_complete) as GameObject;
        Vector3 local = obj.transform.localScale;
        obj.transform.parent = _obj_parent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0); //포지션 지정
        obj.transform.localScale = local;
        Destroy(obj, 2.5f);
    }

    public void GetDia() // 퀘스트를 완료하거나 완료하지 하였을때 행해지는 부분.
    {
        // Before the quest is done, this only shows a one-button message (UI text 20044) and
        // changes no state.
        if (_state != (int)EQUEST.DONE)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20044);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }
       
        else if (_state == (int)EQUEST.DONE)
        {
            PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20045);
            PopupPublicMsg.Instance.OnOnesuccessBtnPop();
            MC2UserInfo.Instance._have_diamond += SlXmlMgr.Instance.GetInt("Quest", "Dia", _num_count);
            MC2UserInfo.Instance.UpdateUI();
            // Returning to WAIT restarts the countdown in Update for the next quest.
            _state = (int)EQUEST.WAIT;
            _count = 0;
            _label_count.text = _count.ToString();
            _ing.gameObject.SetActive(false);
            _no_ing.gameObject.SetActive(true);
            SaveManager.Instance.SaveGameData();
        }
    }

    public void CompleteQuest() // 퀘스트 완료 시
    {
        _state = (int)EQUEST.DONE;
        CallQuestCompleteObj();
        _btn_unlock.gameObject.SetActive(false);
    }

    public void IfQuestAction()
    {
        _count++;
        _label_count.text = _count.ToString();
        // The counter is capped at the row's Count and CompleteQuest moves to DONE. After that,
        // QuestAction and QuestActionHunt stop calling here until a new quest starts.
        if (_count >= SlXmlMgr.Instance.GetInt("Quest", "Count", _num_count))
        {
            _count = SlXmlMgr.Instance.GetInt("Quest", "Count", _num_count);
            CompleteQuest();
        }
    }

    public void QuestAction() // 퀘스트별 행동패턴 적용 (1)
    {
        // Only rows 10001 to 10010 advance here; rows 10011 to 10020 advance through
        // QuestActionHunt, so each random quest responds to exactly one of the two.
        for (int i = 10001; i < 10011; i++)
        {
            if (_num_count == i && _state == (int)EQUEST.ING)
            {
                IfQuestAction();
           }
        }
    }

    public void QuestActionHunt() // 퀘스트별 행동패턴 적용 (2)
    {
        for (int i = 10011; i < 10021; i++)
        {
            if (_num_count == i && _state == (int)EQUEST.ING)
            {
                IfQuestAction();
            }
        }
    }
}
