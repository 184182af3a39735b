// Tests of the faults mended in place (issues 8, 12 and 19), each seen where the player would see it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MendedTests
{
    static SlXmlMgr Table { get { return SlXmlMgr.Instance; } }

    // The text of one label on the screen, by its exact path; null when it shows nothing.
    static string Label(string path)
    {
        // Splits show's dump into lines and takes the first that starts with the exact path plus
        // ": ". For path "A/b", the line "A/b: 12" gives "12", while "A/b[0]: 5" does not match.
        return Play.Do("show " + path).Split('\n').Where(l => l.StartsWith(path + ": "))
            .Select(l => l.Substring(path.Length + 2)).FirstOrDefault();
    }

    /// <summary>
    /// One frame of game time, enough for the per-frame updates of labels and covers.
    /// </summary>
    static void Frame() { Play.Do("wait 0.02"); }

    // An amount as the game's labels show it: past 100, two digits a step (A = 100, B = 10^4, ...).
    static string Shown(long n)
    {
        // Up to 100, the plain number: 100 gives "100", while 101 gives "1.0 A". Worked: 150 keeps
        // t 100 and k 0, giving 1 and 50 / 10, so "1.5 A".
        if (n <= 100) return n.ToString();
        long t = 100; int k = 0;
        // Worked: 12345 is past 100 × 100, so t becomes 10000 and k 1, giving "1.2 B". The decimal
        // is truncated, and k stops at 8, the letter I.
        while (k < 8 && n > t * 100) { t *= 100; k++; }
        return n / t + "." + n % t / (t / 10) + " " + "ABCDEFGHI"[k];
    }

    // ---- Workers: WorkerItemBase (1), WorkerLearnShow (3), WorkerShowCanBuy (5); WorkerActiveSkill (issue 19) ----

    [Fact]
    public void Worker_SecondHiredWorkerEarnsOnItsOwnTimer()
    {
        Play.Start();
        // Exactly enough dirt for the first two workers' prices.
        MC2UserInfo.Instance._have_dirt = WorkerItemList.Instance._item_price[0] + WorkerItemList.Instance._item_price[1];
        Play.Do("WorkerItemList.LearnWorkerItem00 0\nWorkerItemList.LearnWorkerItem00 1");
        Assert.Equal(new[] { 1, 1 }, WorkerItemList.Instance._item_level.Take(2));

        // One more interval of both (2000 ms each in the table) and half of the next: one tick each.
        float interval = Table.GetFloat("WorkerItem", "ATkSpeed", 10000) / 1000f;
        // Both workers must share the interval for the single wait below to give one tick each.
        Assert.Equal(interval, Table.GetFloat("WorkerItem", "ATkSpeed", 10001) / 1000f);
        long before = MC2UserInfo.Instance._have_dirt;
        Play.Do("wait " + (interval * 1.5f));
        long atk0 = Table.GetLong("WorkerItem", "Atk", 10000), atk1 = Table.GetLong("WorkerItem", "Atk", 10001);
        // The gain minus worker 0's Atk must equal worker 1's Atk, so worker 1 ticked once on its
        // own timer.
        Assert.Equal(atk1, MC2UserInfo.Instance._have_dirt - before - atk0);
    }

    [Fact]
    public void Worker_SlotOneUnlocksWhenTapIncomeReaches200()
    {
        Play.Start();
        GameObject locked = WorkerLearnShow.Instance._obj_not_learn[1], learnable = WorkerLearnShow.Instance._obj_can_learn[1];
        MC2UserInfo.Instance._tap_base_get_dirt = 199;
        Frame();
        // Tap income equals the base here, so the threshold is tested on the base value: 199 keeps
        // slot 1 locked, and 200 unlocks it.
        Assert.Equal(199, MC2UserInfo.Instance._tap_get_dirt);
        Assert.True(locked.activeSelf);

        MC2UserInfo.Instance._tap_base_get_dirt = 200;
        Frame();
        Assert.False(locked.activeSelf);
        Assert.True(learnable.activeSelf);
    }

    [Fact]
    public void Worker_BuyCoverIsOffWhenDirtEqualsThePrice()
    {
        Play.Start();
        long price0 = Table.GetLong("WorkerItem", "BasePrice", 10000);
        // The first price is the table's BasePrice; dirt set to exactly that must uncover slot 0,
        // while slot 1 stays covered.
        Assert.Equal(price0, WorkerItemList.Instance._item_price[0]);
        MC2UserInfo.Instance._have_dirt = price0;
        Frame();
        Assert.False(WorkerShowCanBuy.Instance._obj_un_active[0].activeSelf);
        Assert.True(WorkerShowCanBuy.Instance._obj_un_active[1].activeSelf);
    }

    [Fact]
    public void Worker_SkillLabelsShowWhatTheSkillsPay()
    {
        Play.Start();
        WorkerItemList list = WorkerItemList.Instance;
        WorkerActiveSkill skill = WorkerActiveSkill.Instance;
        for (int w = 3; w <= 6; w++)   // workers 4 to 7 bought up to level 200: both skills learned
        {
            // One level short of 200, so a single purchase at that level's price reaches 200;
            // learn state 11 is what the test expects then.
            list._item_level[w] = 199;
            MC2UserInfo.Instance._have_dirt = list._item_price[w];
            Play.Do("WorkerItemList.LearnWorkerItem00 " + w);
            Assert.Equal(11, WorkerItemBase.Instance._skill_learn_state[w]);
        }

        // Each skill row in turn comes due on the next frame, while no worker's own timer does.
        for (int row = 6; row <= 13; row++)
        {
            // Clearing both timer arrays keeps other skills from coming due, so the frame's gain
            // is this row's pay alone. Even rows use the first array and odd rows the second, both
            // at index row − row % 2: rows 6 and 7 share index 6, and rows 8 and 9 share index 8.
            Array.Clear(skill._skill_time_check01, 0, skill._skill_time_check01.Length);
            Array.Clear(skill._skill_time_check02, 0, skill._skill_time_check02.Length);
            (row % 2 == 0 ? skill._skill_time_check01 : skill._skill_time_check02)[row - row % 2] = skill._skill_cool_time[row];
            for (int i = 0; i < WorkerItemBase.Instance._worker_time_check.Length; i++) WorkerItemBase.Instance._worker_time_check[i] = 100f;
            long dirt = MC2UserInfo.Instance._have_dirt;
            Frame();
            // The frame's gain, in label format, must be what the row's damage label shows; a gain
            // of 12345 should read "1.2 B".
            Assert.Equal(Shown(MC2UserInfo.Instance._have_dirt - dirt), Label("WorkerActiveSkill/_obj_skill_damage_label[" + row + "]"));
        }
    }

    [Fact]
    public void Worker_CriticalBonusFromLevel150CountsOnce()
    {
        Play.Start();
        WorkerItemList list = WorkerItemList.Instance;
        // Level 149, so the two purchases below reach 150 and 151, both at or past the level-150
        // threshold.
        list._item_level[0] = 149;
        for (int n = 0; n < 2; n++)   // levels 150 and 151 bought
        {
            MC2UserInfo.Instance._have_dirt = list._item_price[0];
            Play.Do("WorkerItemList.LearnWorkerItem00 0");
        }
        Assert.Equal(151, list._item_level[0]);
        Play.Do("CubeChange.EquipCube 0");   // no cube: the workers are reloaded
        // 50 is expected, the bonus counted once although two levels at or past 150 were bought.
        Assert.Equal(50, list._item_critical[0]);
    }

    // ---- Tap items: TapItemList (2; issue 19) ----

    [Fact]
    public void TapItem_LabelsAreFilledAtStart()
    {
        Play.Start();
        // Every name label i shows UI text 11300 + i; slot 0 starts at level 0, with the table's
        // BasePrice string as its price.
        int slots = TapItemBase.Instance._label_tap_item_name.Length;
        for (int i = 0; i < slots; i++)
            Assert.Equal(Table.GetUIText(11300 + i), Label("TapItemBase/_label_tap_item_name[" + i + "]"));
        Assert.Equal("LV. 0", Label("TapItemBase/_label_tap_item_level[0]"));
        Assert.Equal(Table.GetString("TapItem", "BasePrice", 10000), Label("TapItemBase/_label_tap_item_price[0]"));
    }

    [Fact]
    public void TapItem_LargeAttackInTheTableDoesNotWrap()
    {
        Play.Start();
        // Reloads the TapItem table from the XML beside the test binaries, with every Atk="1"
        // attribute set to 10000000.
        string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Tables", "TapItem.xml"));
        SlLoadXml.FindObjectOfType<SlLoadXml>().ReadXml(new TextAsset(xml.Replace("Atk=\"1\" ", "Atk=\"10000000\" ")) { name = "TapItem" });
        // Level 299, so one purchase gives 300.
        TapItemList.Instance._item_level[0] = 299;
        MC2UserInfo.Instance._have_dirt = TapItemList.Instance._item_price[0];
        Play.Do("TapItemList.LearnTapItem00 0");
        // Worked: 300 × 10,000,000 × 48 = 144,000,000,000, far past the int range of about 2.1
        // billion, so it holds only if the attack is computed as a long.
        Assert.Equal(300L * 10000000 * 48, TapItemList.Instance._item_current_atk[0]);
    }

    // ---- Cubes: CubeShowCanBuy (6), CubeAddState (7) ----

    [Fact]
    public void Cube_SixthCubeButtonsAreCoveredByWhatThePlayerHas()
    {
        Play.Start();
        Play.Do("CubeUpgrade.UpgradeCube 6");   // level 0 to 1 is free; the next costs UpPrice x 1
        long buy = Table.GetLong("Cube", "Price", 10006), up = Table.GetLong("Cube", "UpPrice", 10006);
        // Each cover is off when the amount equals the cost and on when it is one short; diamonds
        // pay the purchase, soul stones the upgrade.
        GameObject buyCover = CubeShowCanBuy.Instance._obj_buy_active[6], upCover = CubeShowCanBuy.Instance._obj_up_active[6];

        MC2UserInfo.Instance._have_diamond = buy;
        MC2UserInfo.Instance._have_soul_stone = up;
        Frame();
        Assert.False(buyCover.activeSelf);
        Assert.False(upCover.activeSelf);

        MC2UserInfo.Instance._have_diamond = buy - 1;
        MC2UserInfo.Instance._have_soul_stone = up - 1;
        Frame();
        Assert.True(buyCover.activeSelf);
        Assert.True(upCover.activeSelf);
    }

    [Fact]
    public void Cube_EquippingCubeSixDropsTheBonusesOfCubeFour()
    {
        Play.Start();
        // Cube 4 is upgraded and equipped first, so its fever and worker values are set before the
        // switch to cube 6.
        Play.Do("CubeUpgrade.UpgradeCube 4\nCubeUpgrade.UpgradeCube 6\nCubeChange.EquipCube 4");
        CubeAddState s = CubeAddState.Instance;
        Assert.Equal(Table.GetInt("Cube", "val02", 10004), s._cube_state_fever_dmg_pecent);
        Assert.Equal(Table.GetInt("Cube", "val03", 10004), s._cube_state_worker_down_count);

        Play.Do("CubeChange.EquipCube 6");
        // After the switch, cube 4's two values are back to 0 and cube 6's three values are in
        // place.
        Assert.Equal(0, s._cube_state_fever_dmg_pecent);
        Assert.Equal(0, s._cube_state_worker_down_count);
        Assert.Equal(Table.GetInt("Cube", "val02", 10006), s._cube_state_critical_percent);
        Assert.Equal(Table.GetInt("Cube", "val03", 10006), s._cube_state_hunt_time);
        Assert.Equal(Table.GetInt("Cube", "val04", 10006), s._cube_state_add_monster_dmg);
    }

    // ---- Diamonds: ShowBuyDirt (4), ShowUnityADS through GameManager (10) ----

    [Fact]
    public void BuyDirt_CoverFollowsTheDiamonds()
    {
        Play.Start();
        GameObject cover = ShowBuyDirt.Instance._obj_unactive;
        // The same boundary as the other covers: exactly the price uncovers the button, one less
        // covers it.
        MC2UserInfo.Instance._have_diamond = ShowBuyDirt.Instance._price;
        Frame();
        Assert.False(cover.activeSelf);

        MC2UserInfo.Instance._have_diamond = ShowBuyDirt.Instance._price - 1;
        Frame();
        Assert.True(cover.activeSelf);
    }

    [Fact]
    public void Ads_ShownVideoPaysDiamondsAndStartsTheCoolDown()
    {
        Play.Start();
        ShowUnityADS ads = ShowUnityADS.Instance;
        ads._cool_time = 0f;   // the scene's 300 s cool-down at start, run out
        Frame();
        // State 1 once the cool-down has run out; it drops to 0 after a shown video.
        Assert.Equal(1, ads._state);

        long diamonds = MC2UserInfo.Instance._have_diamond, shown = GameRecord.Instance._total_show_ads;
        Play.Do("ShowUnityADS.ShowAD");
        Assert.InRange(MC2UserInfo.Instance._have_diamond - diamonds, 10, 25);   // Random.Range(10, 26)
        Assert.Equal(shown + 1, GameRecord.Instance._total_show_ads);
        Assert.Equal(0, ads._state);
        // The can-not-show cover stays up during the cool-down.
        Assert.True(ads._can_not_show.activeSelf);

        // During the cool-down a press pays nothing and counts nothing.
        diamonds = MC2UserInfo.Instance._have_diamond;
        Play.Do("ShowUnityADS.ShowAD");
        Assert.Equal(diamonds, MC2UserInfo.Instance._have_diamond);
        Assert.Equal(shown + 1, GameRecord.Instance._total_show_ads);
    }

    // ---- Artifacts: ArtifactBase (8) ----

    [Fact]
    public void Artifact_LevelShowsMaxWhereUpgradesStop()
    {
        Play.Start();
        const int k = 5;
        // Artifact 5's MaxLv and UpPrice come from row 10005.
        int max = Table.GetInt("Artifact", "MaxLv", 10000 + k);
        long upPrice = Table.GetLong("Artifact", "UpPrice", 10000 + k);
        // One level short of max, with soul stones set to UpPrice × (max − 1) for the last
        // upgrade.
        ArtifactBase.Instance._level[k] = max - 1;
        MC2UserInfo.Instance._have_soul_stone = upPrice * (max - 1);
        Play.Do("ArtifactUpgrade.UpgradeCube " + k);
        Assert.Equal(max, ArtifactBase.Instance._level[k]);
        Assert.Equal("LV. Max", Label("ArtifactBase/_label_level[" + k + "]"));

        // At max, a further press changes nothing: the level stays and the soul stones set here
        // are all kept.
        MC2UserInfo.Instance._have_soul_stone = upPrice * max;
        Play.Do("ArtifactUpgrade.UpgradeCube " + k);
        Assert.Equal(max, ArtifactBase.Instance._level[k]);
        Assert.Equal(upPrice * max, MC2UserInfo.Instance._have_soul_stone);
    }

    // ---- Artifact enchant: ArtifactEnchant and ArtifactBase (issue 12) ----

    [Fact]
    public void Artifact_EnchantChargesThePriceItShows()
    {
        Play.Start();
        const int k = 2;
        // Artifact 2 is owned at level 10; SetArtiState fills its labels, and the price is read
        // from what the label shows.
        ArtifactBase.Instance._have_state[k] = 1;
        ArtifactBase.Instance._level[k] = 10;
        Play.Do("ArtifactBase.SetArtiState");
        long shown = long.Parse(Label("ArtifactBase/_label_echant_price[" + k + "]"));

        // One diamond short: the enchant is refused with UI text 20003, and the diamond button's
        // cover is shown.
        MC2UserInfo.Instance._have_diamond = shown - 1;
        Play.Do("ArtifactEnchant.EnchantArti " + k);
        Assert.Equal(Table.GetUIText(20003), PopupPublicMsg.Instance._label_one_btn.text);
        Assert.True(ArtifactShowCanBuy.Instance._obj_dia_btn[k].activeSelf);

        MC2UserInfo.Instance._have_diamond = shown;
        // Exactly the shown price, confirmed with buyOk, leaves 0 diamonds, so the charge equals
        // the label; the enchant count then lies in 1 to 14.
        Play.Do("ArtifactEnchant.EnchantArti " + k + "\nArtifactEnchant.buyOk");
        Assert.Equal(0, MC2UserInfo.Instance._have_diamond);
        Assert.InRange(ArtifactBase.Instance._state_enchant_count[k], 1, 14);
    }

    // ---- Scroll lists: EG_ScrollReset (9) ----

    [Fact]
    public void Scroll_ResetPutsTheListBackAtItsStart()
    {
        Play.Start();
        var reset = (EG_ScrollReset)UnityEngine.Object.FindObjectOfType(typeof(EG_ScrollReset));
        UIPanel panel = reset.GetComponent<UIPanel>();
        // The list is moved 120 up, with the panel's clip offset moved the opposite way.
        reset.transform.localPosition = new Vector3(0f, 120f, 0f);   // the list dragged
        panel.clipOffset = new Vector3(0f, -120f, 0f);
        Play.Do("EG_ScrollReset.ResetScroll");
        Assert.Equal(Vector3.zero.ToString(), reset.transform.localPosition.ToString());
        Assert.Equal(Vector3.zero.ToString(), panel.clipOffset.ToString());
    }
}
