/*
 * Checks the basic tap loop on a fresh scene: plain and critical taps add dirt, a click message on
 * the dirt button runs a tap, the first tapping achievement clears at its threshold and pays its
 * table row, and a caption shows its UI text row.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TapsAddTheTapIncomeAndACritAddsItsPercent()
    {
        Play.Start();
        MC2UserInfo user = MC2UserInfo.Instance;
        Assert.Contains("MC2UserInfo/_label_have_dirt: 0\n", Play.Do("show MC2UserInfo/_label_have_dirt"));

        // With the percent at -1 the test expects plain taps; at 10000 below, a crit.
        user._tap_base_critical_percent = -1;
        Play.Do("wait 0.02");
        for (int i = 0; i < 2; i++)
        {
            long before = user._have_dirt;
            Play.Do("GameTapDirtBtn.TapGetDirtBtn");
            Assert.Equal(before + user._tap_get_dirt, user._have_dirt);
        }

        user._tap_base_critical_percent = 10000;
        Play.Do("wait 0.02");
        long beforeCrit = user._have_dirt;
        Play.Do("GameTapDirtBtn.TapGetDirtBtn");
        // A crit adds its percent plus artifact 4's count, in integer division: a 100-dirt tap at
        // 50 plus 10 gives 100 + 60 = 160.
        long crit = user._tap_get_dirt + user._tap_get_dirt * (user._tap_critical_dmg_percent + ArtifactBase.Instance._real_state_count[4]) / 100;
        Assert.True(crit > user._tap_get_dirt);
        Assert.Equal(beforeCrit + crit, user._have_dirt);
        Assert.Contains("MC2UserInfo/_label_have_dirt: " + user._have_dirt + "\n", Play.Do("show MC2UserInfo/_label_have_dirt"));
    }

    [Fact]
    public void TheDirtButtonRunsTheTapWhenClicked()
    {
        Play.Start();
        long before = MC2UserInfo.Instance._have_dirt;
        AvatarBase.Instance._dirt_btn.SendMessage("OnClick");
        Assert.True(MC2UserInfo.Instance._have_dirt > before);
    }

    [Fact]
    public void TapperIClearsAtItsThresholdAndItsRewardPaysItsRow()
    {
        Play.Start();
        AchieveBase achieve = AchieveBase.Instance;
        // Two short: the first tap leaves it one short and uncleared, the second clears it.
        achieve._achieve_count[0] = AchieveAction.Instance._touch_count[0] - 2;
        Play.Do("GameTapDirtBtn.TapGetDirtBtn\nAchieveAction.ShowUI");
        Assert.Equal(0, achieve._clear_state[0]);
        Assert.False(achieve._take_btn[0].activeSelf);

        Play.Do("GameTapDirtBtn.TapGetDirtBtn\nAchieveAction.ShowUI");
        Assert.Equal(1, achieve._clear_state[0]);
        // Only row 0 clears; row 1 stays at 0.
        Assert.Equal(0, achieve._clear_state[1]);
        Assert.True(achieve._take_btn[0].activeSelf);

        long dia = MC2UserInfo.Instance._have_diamond;
        Play.Do("AchieveAction.TakeReward 0");
        Assert.Equal(dia + SlXmlMgr.Instance.GetInt("Achieve", "Dia", 10001), MC2UserInfo.Instance._have_diamond);
        Assert.False(achieve._take_btn[0].activeSelf);
    }

    [Fact]
    public void TheDiamondCaptionShowsItsUITextRowAfterTheStart()
    {
        Play.Start();
        Assert.Contains("/DiamondCaption: " + SlXmlMgr.Instance.GetUIText(15029) + "\n", Play.Do("show MC2UserInfo"));
    }
}
