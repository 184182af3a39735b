// The option screen's drop setting, the back button, the first and later starts, and the no-ads purchase.
using System;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    // Clones of the selected cube's drop prefab now falling under the dirt button.
    static int Drops()
    {
        // Counts by name, so only clones of the selected cube's drop prefab are counted, not any
        // other child of the parent.
        string name = CubeBase.Instance._obj_drop_cube[CubeBase.Instance._cube_select_number].name + "(Clone)";
        Transform parent = GameTapDirtBtn.Instance._get_dirt_parent.transform;
        int n = 0;
        for (int i = 0; i < parent.childCount; i++) if (parent.GetChild(i).gameObject.name == name) n++;
        return n;
    }

    [Fact]
    public void DropSettingSwitchesCubeDrops()
    {
        Play.Start();
        GhEnvironmentSet env = GhEnvironmentSet.Instance;

        Play.Do("GhEnvironmentSet.OffDropEffect");
        // _dropEffect 1 means drops off and 0 means on, with the two toggle objects showing which.
        Assert.Equal(1, env._dropEffect);
        Assert.True(env._obj_drop_off.activeSelf);
        Assert.False(env._obj_drop_on.activeSelf);
        Play.Do(Play.Taps(60));
        Assert.Equal(0, Drops());

        // On again: about one tap in six drops a piece of the cube, gone 5 seconds later.
        Play.Do("GhEnvironmentSet.OnDropEffect");
        Assert.Equal(0, env._dropEffect);
        Assert.True(env._obj_drop_on.activeSelf);
        Assert.False(env._obj_drop_off.activeSelf);
        Play.Do(Play.Taps(60));
        // At one tap in six, 60 taps would drop about 10; the test only needs at least one.
        Assert.InRange(Drops(), 1, 60);
    }

    [Fact]
    public void EscapeClosesPopupThenMenuThenAsksToExit()
    {
        Play.Start();
        PopupPublicMsg msg = PopupPublicMsg.Instance;
        BackBtnUtil back = BackBtnUtil.Instance;
        GameObject menu = PopupMenuManager.Instance._pop_menu[1];

        // Opening the option popup and menu 1 sets both back-button states to 1.
        Play.Do("PopupPublicMsg.OnOption\nPopupMenuManager.SelectMenuOpen 1");
        Assert.Equal(1, back._pop_state);
        Assert.Equal(1, back._menu_state);

        // Escape closes what is on top first: this press shuts the option popup and leaves the
        // menu open.
        Play.Do("key Escape");
        Assert.False(msg._pop_option.activeSelf);
        Assert.False(msg._pop_exit.activeSelf);
        Assert.True(menu.activeSelf);
        Assert.Equal(0, back._pop_state);
        Assert.Equal(1, back._menu_state);

        // With no popup left, the second press closes the menu and still opens no exit prompt.
        Play.Do("key Escape");
        Assert.False(menu.activeSelf);
        Assert.False(msg._pop_exit.activeSelf);
        Assert.Equal(0, back._menu_state);

        // With nothing open, the third press opens the exit prompt, which counts as an open popup.
        Play.Do("key Escape");
        Assert.True(msg._pop_exit.activeSelf);
        Assert.Equal(1, back._pop_state);
    }

    [Fact]
    public void FirstStartOpensTutorialPageByPage()
    {
        Play.Start();
        PopupPublicMsg msg = PopupPublicMsg.Instance;
        StartHelp help = StartHelp.Instance;
        Assert.False(msg._pop_tuto01.activeSelf);
        // Closing the title on a first start opens tutorial page 1 and marks a popup open.
        Play.Do("PopupPublicMsg.OffTitle");
        Assert.True(msg._pop_tuto01.activeSelf);
        Assert.Equal(1, help._tuto_page);
        Assert.Equal(1, BackBtnUtil.Instance._pop_state);

        // A tap while page 1 is open does not go on.
        Play.Do(Play.Taps(1));
        Assert.False(msg._pop_tuto02.activeSelf);
        Assert.Equal(1, help._tuto_page);

        // Page 2 follows only once page 1 is closed and a tap comes after it.
        Play.Do("PopupPublicMsg.OffTuto01\n" + Play.Taps(1));
        Assert.True(msg._pop_tuto02.activeSelf);
        Assert.Equal(2, help._tuto_page);

        // Closing the last tutorial sets the help state to 1, which the later-start test needs
        // before its restart.
        Play.Do("PopupPublicMsg.OffTuto12");
        Assert.Equal(1, help._state);
    }

    [Fact]
    public void LaterStartPaysTheEarningsWhileAway()
    {
        // The tutorial done, then a second start 9000 seconds (2.5 hours) later.
        string save = Play.Start();
        Play.Do("PopupPublicMsg.OffTuto12");
        Play.Start(save);
        Assert.Equal(1, StartHelp.Instance._state);
        // Set after the restart and before the title closes, so the away payment is reckoned from
        // this time.
        PlayerPrefs.SetString("prevTime2", DateTime.Now.AddSeconds(-9000).Ticks.ToString());
        MC2UserInfo user = MC2UserInfo.Instance;
        StartWorkerGetDirt work = StartWorkerGetDirt.Instance;
        PopupPublicMsg msg = PopupPublicMsg.Instance;
        Play.Do("PopupPublicMsg.OffTitle");

        // The 2 to 4 hour tier: 14400 soul stones and 7 diamonds; dirt is a tap's dirt a second.
        Assert.True(msg._pop_worker_get_item.activeSelf);
        Assert.Equal(14400, work._work_get_monster);
        Assert.Equal("7", work._label_work_get_dia.text);
        // 9000 s at one tap's dirt a second, with up to 60 seconds more allowed.
        Assert.InRange(work._work_get_dirt, 9000 * user._tap_get_dirt, 9060 * user._tap_get_dirt);

        long dirt = user._have_dirt, soul = user._have_soul_stone, dia = user._have_diamond;
        Play.Do("StartWorkerGetDirt.GetItem");
        Assert.Equal(dirt + work._work_get_dirt, user._have_dirt);
        Assert.Equal(soul + 14400, user._have_soul_stone);
        Assert.Equal(dia + 7, user._have_diamond);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void NoAdsPurchaseHidesTheSliderOnlyWhenPaid(bool paid)
    {
        Play.Start();
        // Set after Start, because Start resets the answer to not paid.
        AndroidJavaObject.AnswerPaid(paid);
        Assert.True(FrontADS.Instance._obj_slider.activeSelf);

        Play.Do("GhInApp.InAppBuyItem noads");
        Assert.Equal(paid ? 1 : 0, FrontADS.Instance._ads_state);
        Assert.Equal(!paid, FrontADS.Instance._obj_slider.activeSelf);
    }
}
