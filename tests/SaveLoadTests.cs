/*
 * Each test plays a fresh scene, changes state, saves, then calls Play.Start again on the same
 * folder and checks what the new scene reads back: bought levels and currencies, the fallback past
 * a cut-short save, keys refilled for time away, and an owned artifact's lock display.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveLoadTests
{
    [Fact]
    public void BoughtTapLevelCubeAndCurrenciesSurviveARestart()
    {
        string save = Play.Start();
        long cubePrice = SlXmlMgr.Instance.GetLong("Cube", "Price", 10001);
        // Dirt is the first item's price plus 5 and diamonds the cube price plus 7, so both buys
        // must leave exactly 5 and 7.
        MC2UserInfo.Instance._have_dirt = TapItemList.Instance._item_price[0] + 5;
        MC2UserInfo.Instance._have_diamond = cubePrice + 7;
        Play.Do("TapItemList.LearnTapItem00 0\nCubeBuy.BuyCube 1\nCubeBuy.buyOk");   // buyOk saves
        int level = TapItemList.Instance._item_level[0];
        Assert.Equal(SlXmlMgr.Instance.GetInt("TapItem", "BaseLv", 10000) + 1, level);
        Assert.Equal(5, MC2UserInfo.Instance._have_dirt);
        Assert.Equal(7, MC2UserInfo.Instance._have_diamond);

        // A new scene on the same folder, so these values must be read from the save buyOk wrote.
        Play.Start(save);
        Assert.Equal(level, TapItemList.Instance._item_level[0]);
        Assert.Equal(5, MC2UserInfo.Instance._have_dirt);
        Assert.Equal(7, MC2UserInfo.Instance._have_diamond);
        Assert.Equal(1, CubeBuy.Instance._buy_cube_state[1]);
        // The scene's blank objects all start active, so the hidden lock is what tells here.
        Assert.True(CubeBuy.Instance._open_pop[1].activeSelf);
        Assert.False(CubeBuy.Instance._close_pop[1].activeSelf);
    }

    [Fact]
    public void AFirstStartWithNoSaveFolderFinishesGameManagerAwake()
    {
        // Play.Start picks a folder path that nothing has created yet.
        Play.Start();
        // GameManager.Awake counts the start right after loading: a throw in the load skips it.
        Assert.Equal(1, GameRecord.Instance._reconnection_count);
    }

    [Fact]
    public void ASaveCutShortLoadsTheOneBefore()
    {
        string save = Play.Start();
        MC2UserInfo.Instance._have_dirt = 3;
        Play.Do("SaveManager.SaveGameData");
        MC2UserInfo.Instance._have_dirt = 4;
        Play.Do("SaveManager.SaveGameData");
        // The game was closed while writing the newest file (its name carries the time).
        string newest = Directory.GetFiles(Path.Combine(save, "Resources", "Save")).Max();
        // Halving the newest file, the one holding 4, must make the restart load the older one
        // holding 3.
        using (FileStream f = File.OpenWrite(newest)) f.SetLength(f.Length / 2);

        Play.Start(save);
        Assert.Equal(3, MC2UserInfo.Instance._have_dirt);
    }

    [Fact]
    public void KeysRefillForTheTimeTheGameWasClosed()
    {
        string save = Play.Start();
        AdventureSword.Instance._have_sword = 1;
        Play.Do("SaveManager.SaveGameData");
        float period = AdventureSword.Instance._sword_fill_time_target;
        // Closed for two whole periods and a bit: the saved time is in DateTime ticks.
        PlayerPrefs.SetString("prevTime", DateTime.Now.AddSeconds(-(2 * period + period / 10)).Ticks.ToString());

        Play.Start(save);
        // 2.1 periods away adds two whole keys and the leftover tenth none; with a 600 s period,
        // 1260 s give 2, so 1 becomes 3.
        Assert.Equal(1 + 2, AdventureSword.Instance._have_sword);
    }

    [Fact]
    public void AnOwnedArtifactShowsUnlockedAfterARestart()
    {
        string save = Play.Start();
        ArtifactGet get = ArtifactGet.Instance;
        Play.Do("GameTapDirtBtn.TapGetDirtBtn");
        Assert.Equal(0, ArtifactBase.Instance._have_state[1]);
        // One tap short of the artifact 1 target, so the next tap owns it.
        get._arti02_val = get._arti02_val_target - 1;
        Play.Do("GameTapDirtBtn.TapGetDirtBtn");
        Assert.Equal(1, ArtifactBase.Instance._have_state[1]);
        Play.Do("SaveManager.SaveGameData");

        Play.Start(save);
        Assert.True(ArtifactGet.Instance._obj_unlock[1].activeSelf);
        Assert.False(ArtifactGet.Instance._obj_lock[1].activeSelf);
    }
}
