// Diamond rewards: the time bonus, the sun event and the timed quest.
using UnityEngine;
using Xunit;

public class RewardTests
{
    [Fact]
    public void TimeBonusPaysSlotZeroWhenItsTimeHasPassedAndTouchesMakeASunAtTheTarget()
    {
        Play.Start();
        TimeBonus bonus = TimeBonus.Instance;
        bonus._time[0] = bonus._time_target[0] - 1f;   // slot 0 waited all but its last second
        // Waiting 0.9 s leaves slot 0 a tenth of a second short of its target, so it stays in
        // state 0 with its button hidden; the next 0.2 s carries it past.
        Play.Do("wait 0.9");
        Assert.Equal(0, bonus._get_state[0]);
        Assert.False(bonus._obj_btn[0].activeSelf);
        Play.Do("wait 0.2");
        Assert.Equal(1, bonus._get_state[0]);
        Assert.True(bonus._obj_btn[0].activeSelf);
        // Only slot 0's time was moved, so slot 1's button stays hidden.
        Assert.False(bonus._obj_btn[1].activeSelf);

        long dia = MC2UserInfo.Instance._have_diamond;
        Play.Do("TimeBonus.GetDia 0");
        Assert.Equal(dia + bonus._get_dia_count[0], MC2UserInfo.Instance._have_diamond);
        // State 2 means collected: the button hides and the mark shows.
        Assert.Equal(2, bonus._get_state[0]);
        Assert.False(bonus._obj_btn[0].activeSelf);
        Assert.True(bonus._obj_mark[0].activeSelf);
        // The show command prints name: text lines, so matching the colon and the newline pins the
        // label's whole text to UI text row 20043.
        Assert.Contains(": " + SlXmlMgr.Instance.GetUIText(20043) + "\n", Play.Do("show PopupPublicMsg/_label_one_success_btn"));

        EventTotal sun = EventTotal.Instance;
        Transform parent = sun._event_parents.transform;
        // One touch short of the target leaves the event parent empty; the last touch spawns one
        // sun clone there.
        Play.Do(Play.Press("EventTotal.EventTouch", sun._touch_count_target - 1));
        Assert.Equal(0, parent.childCount);
        Play.Do("EventTotal.EventTouch");
        Assert.Equal(1, sun._sun_event_count);
        Assert.Equal(sun._sun_energy.name + "(Clone)", parent.GetChild(0).gameObject.name);
        Assert.InRange(sun._touch_count_target, 700, 1100);
        Assert.Contains("_label_event_count: 1 / 99\n", Play.Do("show EventTotal"));
    }

    [Fact]
    public void QuestComesAfterItsCoolTimeCompletesAtItsCountAndPaysOnce()
    {
        Play.Start();
        QuestBase quest = QuestBase.Instance;
        quest._quest_cool_time = 1f;   // the scene's 300 s cool time, all but run out
        Play.Do("wait 0.9");
        Assert.Equal((int)EQUEST.WAIT, quest._state);
        Play.Do("wait 0.2");
        Assert.Equal((int)EQUEST.ING, quest._state);

        // This seed draws a tap quest.
        int count = SlXmlMgr.Instance.GetInt("Quest", "Count", quest._num_count);
        Assert.InRange(quest._num_count, 10001, 10010);
        Play.Do(Play.Press("GameTapDirtBtn.TapGetDirtBtn", count - 1));
        Assert.Equal((int)EQUEST.ING, quest._state);
        Play.Do("GameTapDirtBtn.TapGetDirtBtn");
        Assert.Equal((int)EQUEST.DONE, quest._state);

        long dia = MC2UserInfo.Instance._have_diamond;
        // GetDia is sent twice, yet the diamonds rise by only one Dia payment and the quest
        // returns to waiting.
        Play.Do("QuestBase.GetDia\nQuestBase.GetDia");
        Assert.Equal(dia + SlXmlMgr.Instance.GetInt("Quest", "Dia", quest._num_count), MC2UserInfo.Instance._have_diamond);
        Assert.Equal((int)EQUEST.WAIT, quest._state);
        Assert.Contains(": " + SlXmlMgr.Instance.GetUIText(20044) + "\n", Play.Do("show PopupPublicMsg/_label_one_btn"));
    }
}
