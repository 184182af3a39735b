// Boosts: fever time from dirt taps, and the gift that every 477th tap brings.
using UnityEngine;
using Xunit;

public class BoostTests
{
    [Fact]
    public void FeverFromTapsPaysDoubleForItsTimeAndTheTouchGiftGivesItsBoost()
    {
        Play.Start();
        MC2UserInfo user = MC2UserInfo.Instance;
        int[] state = SkillBase.Instance._skill_state;
        float feverTime = SkillBase.Instance._skill_time[0];
        user._tap_base_critical_percent = 0;   // no criticals
        // Fever starts on a count of taps: one short of _invok_target_count leaves skill 0 off
        // (state 0), and the next tap turns it on.
        Play.Do(Play.Taps(SkillFeverTime.Instance._invok_target_count - 1));
        Assert.Equal(0, state[0]);
        Play.Do(Play.Taps(1));
        Assert.Equal(1, state[0]);

        long tap = user._tap_get_dirt, dirt = user._have_dirt;
        Play.Do(Play.Taps(1));
        // A fever tap pays the plain tap plus _fever_dmg_percent of it, in whole numbers: with a
        // tap of 10 and 100 percent, 10 + 10 = 20.
        Assert.Equal(tap + tap * SkillFeverTime.Instance._fever_dmg_percent / 100, user._have_dirt - dirt);
        // Fever lasts about _skill_time[0] seconds: half a second before that it is still on, half
        // a second after it is off, and a tap pays plain again.
        Play.Do("wait " + (feverTime - 0.5f));
        Assert.Equal(1, state[0]);
        Play.Do("wait 1");
        Assert.Equal(0, state[0]);
        dirt = user._have_dirt;
        Play.Do(Play.Taps(1));
        Assert.Equal(tap, user._have_dirt - dirt);

        // The 477th tap brings the gift; collected, it rolls (this seed) the power boost: taps x3.
        Play.Do(Play.Taps(476 - TouchBonus.Instance._touch_count));
        Assert.Null(Object.FindObjectOfType(typeof(TouchBonusGet)));
        Play.Do(Play.Taps(1));
        var gift = (TouchBonusGet)Object.FindObjectOfType(typeof(TouchBonusGet));
        // The gift is placed under the touch-gift parent.
        Assert.Equal(TouchBonus.Instance._obj_touch_gift_parents.transform, gift.transform.parent);
        Play.Do("TouchBonusGet.GetGift\nwait 0.02");
        Assert.Contains("/_label_get_ment: " + SlXmlMgr.Instance.GetUIText(10110) + "\n", Play.Do("show TouchBonus"));
        // Skill 2 is on and the tap income is three times the old tap; the collected gift object
        // is gone.
        Assert.Equal(1, state[2]);
        Assert.Equal(3 * tap, user._tap_get_dirt);
        Assert.Null(Object.FindObjectOfType(typeof(TouchBonusGet)));
    }
}
