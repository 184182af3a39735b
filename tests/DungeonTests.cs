/*
 * Drives the dungeons through the Play harness: every test starts with Play.Start(seed: 3),
 * directly or through RunOutOfTimeOnFloor2, and Play.Do runs newline-separated scripts of
 * "Class.Method args", "wait seconds" and "show path" lines. Expected values come from the loaded
 * tables through Table, so they follow table edits. Entering takes keys from AdventureSword: one
 * for a normal dungeon, three for the infinity dungeon. The hunt starts later, with
 * AdventureBase._state going from 0 to 1 within 3.5 seconds. TapToFloor and the timed-out setup
 * are shared steps that assert as they go.
 */
using Xunit;

// Issue 6: AdventureMonsterEnter brings each monster on and holds the hunt's floor, hp and time;
// the dungeon scripts enter, tap down, time out and leave through it.
public class DungeonTests
{
    /// <summary>
    /// An expression-bodied property, so each use reads the current instance, including after a new
    /// Play.Start.
    /// </summary>
    static AdventureMonsterEnter Hunt => AdventureMonsterEnter.Instance;
    /// <summary>
    /// One cell of a loaded table by row id; floor n's row is 9999 + n, so floor 1 is row 10000 and
    /// floor 2 is row 10001.
    /// </summary>
    static long Table(string table, string column, int id) => SlXmlMgr.Instance.GetLong(table, column, id);
    /// <summary>
    /// Hunt time of row 10000 of MonsterHpBase, used both as the expected _hunt_time_target and as
    /// seconds to wait out.
    /// </summary>
    static long HuntTime => Table("MonsterHpBase", "HuntTime", 10000);

    // Taps the monster (one frame each) until the hunt reaches the floor, or gives up.
    static void TapToFloor(int floor)
    {
        // If 500 taps are not enough, the assert below fails and reports the floor the hunt did
        // reach.
        for (int i = 0; i < 500 && Hunt._floor < floor; i++) Play.Do("AdventureMonsterTap.AtkMonster");
        Assert.Equal(floor, Hunt._floor);
    }

    [Fact]
    public void NormalDungeonTapsDownFloorByFloorForSoulStones()
    {
        Play.Start(seed: 3);
        // Exactly one key, the price of a normal dungeon, so entry should leave none.
        AdventureSword.Instance._have_sword = 1;

        Play.Do("AdventureDungeonEnter.NormalDungeonEnter 10");
        Assert.Equal(0, AdventureSword.Instance._have_sword);
        Assert.Equal(1, Hunt._floor);
        Assert.Equal(Table("adventureNormalMonsterHP", "Hp", 10000), Hunt._monster_hp);
        // Entry sets up floor 1, but the hunt has not started yet; after 3.5 s of waiting it has.
        Assert.Equal(0, AdventureBase.Instance._state);
        Play.Do("wait 3.5");
        Assert.Equal(1, AdventureBase.Instance._state);

        TapToFloor(2);
        // The kill grants floor 1's soul at once; the next monster comes on at floor 2's full hp.
        Assert.Equal(Table("adventureNormalMonsterHP", "Soul", 10000), MC2UserInfo.Instance._have_soul_stone);
        Assert.Equal(Table("adventureNormalMonsterHP", "Hp", 10001), Hunt._monster_hp);
        // Each new floor also resets the hunt's time target to the table's hunt time.
        Assert.Equal(HuntTime, Hunt._hunt_time_target);
        // show lists the labels under the path as "name: text" lines.
        Assert.Contains("_label_floor: 2\n", Play.Do("show AdventureDungeonEnter/_obj_monster_Parent"));
    }

    [Fact]
    public void ClearingTheLastFloorEndsTheHuntWithTheClearRewardAndOpensTheNextGate()
    {
        Play.Start(seed: 3);
        AdventureSword.Instance._have_sword = 1;
        Play.Do("AdventureDungeonEnter.NormalDungeonEnter 10\nwait 3.5");
        int maxStage = (int)Table("adventureBase", "MaxStage", 10000);

        TapToFloor(maxStage);
        Play.Do("wait 2.1");
        // Counted after reaching the last floor, so the difference below holds only the last kill
        // and the clear reward.
        long souls = MC2UserInfo.Instance._have_soul_stone;
        // Taps until the hunt ends, that is, until state leaves 1, capped at 500 taps.
        for (int i = 0; i < 500 && AdventureBase.Instance._state == 1; i++) Play.Do("AdventureMonsterTap.AtkMonster");

        Assert.Equal(0, AdventureBase.Instance._state);
        Assert.Equal(maxStage, Hunt._floor);
        // Worked: with MaxStage 5, the gain is the Soul of row 10004 plus adventureBase's Soul.
        Assert.Equal(Table("adventureNormalMonsterHP", "Soul", 9999 + maxStage) + Table("adventureBase", "Soul", 10000),
            MC2UserInfo.Instance._have_soul_stone - souls);
        // Clearing dungeon 10 raises the best gate to 2, and the monster parent then holds only
        // the gift.
        Assert.Equal(2, AdventureBase.Instance._best_gate_state);
        var parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
        Assert.Equal(1, parent.childCount);
        Assert.NotNull(parent.GetChild(0).GetComponent<AdventureGift>());

        Assert.Contains("/_reward_count: " + Table("adventureBase", "Soul", 10000) + "\n", Play.Do("show AdventureDungeonEnter"));

        // Leaving hides gate 2's lock and clears the reward label.
        Play.Do("AdventureDungeonEnter.ExitAdventure");
        Assert.False(AdventureBase.Instance._gate_lock[2].activeSelf);
        Assert.DoesNotContain("_reward_count", Play.Do("show AdventureDungeonEnter"));
    }

    [Fact]
    public void EachKillPaysItsFloorsSoulOnce()
    {
        Play.Start(seed: 3);
        Play.Do("AdventureDungeonEnter.NormalDungeonEnter 10\nwait 3.5");
        TapToFloor(2);
        Play.Do("wait 2.1");
        // After the 2.1 s wait, the soul count still equals floor 1's Soul once, not twice.
        Assert.Equal(Table("adventureNormalMonsterHP", "Soul", 10000), MC2UserInfo.Instance._have_soul_stone);

        // Leaves the normal dungeon and enters the infinity one, whose floor 1 kill pays from the
        // InfinitySoul table.
        Play.Do("AdventureDungeonEnter.ExitAdventure\nAdventureDungeonEnter.InfinityDungeonEnter\nwait 3.5");
        long souls = MC2UserInfo.Instance._have_soul_stone;
        TapToFloor(2);
        Play.Do("wait 2.1");
        Assert.Equal(Table("InfinitySoul", "Soul", 10000), MC2UserInfo.Instance._have_soul_stone - souls);
    }

    [Fact]
    public void ClearingDungeon13CountsForTheStageClearAchievement()
    {
        Play.Start(seed: 3);
        Play.Do("AdventureDungeonEnter.NormalDungeonEnter 13\nwait 3.5");
        // A large base tap, so that 20 taps are enough to clear the dungeon.
        MC2UserInfo.Instance._tap_base_get_dirt = 10000;
        for (int i = 0; i < 20 && AdventureBase.Instance._state == 1; i++) Play.Do("AdventureMonsterTap.AtkMonster");

        // Clearing dungeon 13 gives best gate 5; achievement 27's count matches the stage count,
        // and the achievement is marked cleared.
        Assert.Equal(5, AdventureBase.Instance._best_gate_state);
        Assert.Equal(AchieveAction.Instance._stage_count[0], AchieveBase.Instance._achieve_count[27]);
        Assert.Equal(1, AchieveBase.Instance._clear_state[27]);
    }

    [Fact]
    public void InfinityDungeonKeepsTheBestFloorAcrossRuns()
    {
        Play.Start(seed: 3);
        // Three keys, the infinity dungeon's price.
        AdventureSword.Instance._have_sword = 3;

        Play.Do("AdventureDungeonEnter.InfinityDungeonEnter\nwait 3.5");
        Assert.Equal(0, AdventureSword.Instance._have_sword);
        Assert.Equal(Table("InfinitySoul", "Hp", 10000), Hunt._monster_hp);
        Assert.Equal(1, Hunt._best_floor);
        TapToFloor(3);
        Assert.Equal(3, Hunt._best_floor);
        Assert.Equal(Table("InfinitySoul", "Hp", 10002), Hunt._monster_hp);

        Play.Do("AdventureDungeonEnter.ExitAdventure");
        // Leaving resets the floor to 1, ends the hunt and leaves no child under the monster
        // parent.
        Assert.Equal(1, Hunt._floor);
        Assert.Equal(0, AdventureBase.Instance._state);
        Assert.Equal(0, AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount);

        // A new run starts again at floor 1 without lowering the best floor.
        AdventureSword.Instance._have_sword = 3;
        Play.Do("AdventureDungeonEnter.InfinityDungeonEnter\nwait 3.5");
        Assert.Equal(1, Hunt._floor);
        Assert.Equal(3, Hunt._best_floor);
    }

    [Fact]
    public void LeavingBeforeTheHuntStartsKeepsItFromStartingLater()
    {
        Play.Start(seed: 3);
        AdventureSword.Instance._have_sword = 3;
        // Timeline: leave at 1.5 s, before the 3.5 s start, then wait 2 s more, up to where the
        // hunt would have started.
        Play.Do("AdventureDungeonEnter.InfinityDungeonEnter\nwait 1.5\nAdventureDungeonEnter.ExitAdventure\nwait 2");
        Assert.Equal(0, AdventureBase.Instance._state);
    }

    [Fact]
    public void TooFewKeysLeaveTheInfinityDungeonShut()
    {
        Play.Start(seed: 3);
        // Two keys, one short of the three needed.
        AdventureSword.Instance._have_sword = 2;

        Play.Do("AdventureDungeonEnter.InfinityDungeonEnter\nwait 3.5");

        // Refused entry shows UI text 20028, takes no keys, sets no back state and creates no
        // monster.
        Assert.Equal(SlXmlMgr.Instance.GetUIText(20028), PopupPublicMsg.Instance._label_one_btn.text);
        Assert.Equal(2, AdventureSword.Instance._have_sword);
        Assert.Equal(0, AdventureBase.Instance._back_state);
        Assert.Equal(0, AdventureBase.Instance._state);
        Assert.Equal(0, AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount);
    }

    // Enters dungeon 10, taps down to floor 2 and lets its hunt time run out.
    static void RunOutOfTimeOnFloor2(long diamonds)
    {
        Play.Start(seed: 3);
        AdventureSword.Instance._have_sword = 1;
        // The diamonds the player holds when the hunt fails, for the continue tests.
        MC2UserInfo.Instance._have_diamond = diamonds;
        Play.Do("AdventureDungeonEnter.NormalDungeonEnter 10\nwait 3.5");
        TapToFloor(2);
        Assert.False(PopupPublicMsg.Instance._pop_hunt_fail_info.activeSelf);
        // One second past the hunt time lets the timer run out; it stops at 0 and the fail popup
        // opens.
        Play.Do("wait " + (HuntTime + 1));
        Assert.Equal(0, AdventureBase.Instance._state);
        Assert.Equal(0f, Hunt._hunt_time);
        Assert.True(PopupPublicMsg.Instance._pop_hunt_fail_info.activeSelf);
        // The fail popup's message is one of UI texts 20029..20031.
        int id = 20029;
        while (id < 20032 && SlXmlMgr.Instance.GetUIText(id) != PopupPublicMsg.Instance._label_hunt_fail_info.text) id++;
        Assert.InRange(id, 20029, 20031);
    }

    [Fact]
    public void ContinuingATimedOutHuntCostsTheFloorInDiamondsAndRestartsTheTimer()
    {
        RunOutOfTimeOnFloor2(5);
        // The continue price is the floor number in diamonds: floor 2 shows "X 2", and 5 − 2
        // leaves the 3 checked below.
        Assert.Equal("X 2", AdventureDungeonEnter.Instance._continue_need_dia.text);
        Assert.False(AdventureDungeonEnter.Instance._obj_unactive_continue_btn.activeSelf);
        // The hp before continuing; with 1000, the range checked below is 700 to 850.
        long hp = Hunt._monster_hp;

        Play.Do("AdventureDungeonEnter.ContinueStage");

        Assert.Equal(3, MC2UserInfo.Instance._have_diamond);
        Assert.Equal(1, AdventureBase.Instance._state);
        Assert.False(PopupPublicMsg.Instance._pop_hunt_fail_info.activeSelf);
        Assert.Equal(HuntTime, Hunt._hunt_time_target);
        // The timer restarts at the full hunt time; the 0.1 s allows for the frame that has run
        // since.
        Assert.InRange(Hunt._hunt_time, HuntTime - 0.1f, HuntTime);
        // Continuing also knocks 15% to 30% off the monster's hp.
        Assert.InRange(Hunt._monster_hp, hp - hp * 30 / 100, hp - hp * 15 / 100);
        Assert.Equal(2, Hunt._floor);
    }

    [Fact]
    public void TooFewDiamondsToContinueChangeNothing()
    {
        // One diamond, less than floor 2's price of 2, so the continue button is covered.
        RunOutOfTimeOnFloor2(1);
        Assert.True(AdventureDungeonEnter.Instance._obj_unactive_continue_btn.activeSelf);
        long hp = Hunt._monster_hp;

        // The extra second checks that the refused continue does not start anything later either.
        Play.Do("AdventureDungeonEnter.ContinueStage\nwait 1");

        Assert.Equal(1, MC2UserInfo.Instance._have_diamond);
        Assert.Equal(0, AdventureBase.Instance._state);
        Assert.Equal(0f, Hunt._hunt_time);
        Assert.Equal(hp, Hunt._monster_hp);
        Assert.True(PopupPublicMsg.Instance._pop_hunt_fail_info.activeSelf);
    }

    // The thief comes on between hunts; each hit takes one of its 50 hp.
    [Fact]
    public void BeatingTheThiefLeavesItsWinEffectShowing()
    {
        Play.Start(seed: 3);
        // The thief comes on after _enter_time seconds; the cast drops any fraction, and the +1
        // gives a margin.
        Play.Do("wait " + ((int)EnterGoblin.Instance._enter_time + 1));
        Assert.Equal(1, EnterGoblin.Instance._enter_state);

        Play.Do(Play.Press("EnterGoblinState.HpMinus", 50));

        Assert.Equal(0, EnterGoblin.Instance._enter_state);
        var parent = EnterGoblin.Instance._goblin_parent.transform;
        Assert.Equal(1, parent.childCount);
        // The one child left lacks EnterGoblinState, so the thief itself is gone.
        Assert.Null(parent.GetChild(0).GetComponent<EnterGoblinState>());
    }
}
