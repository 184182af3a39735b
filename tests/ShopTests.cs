// Buying: the dirt cap with dirt, and avatars with diamonds and soul stones.
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Shortcut to the table manager used for prices and UI texts.
    /// </summary>
    static SlXmlMgr Table { get { return SlXmlMgr.Instance; } }

    // The text the one-button popup shows, and whether it is open.
    static void Message(int uiText)
    {
        // Checks the popup is open, then that its label's whole text is the given UI text row.
        Assert.True(PopupPublicMsg.Instance._pop_one_btn.activeSelf);
        Assert.Contains(": " + Table.GetUIText(uiText) + "\n", Play.Do("show PopupPublicMsg/_label_one_btn"));
    }

    [Fact]
    public void DirtCapRisesForItsPriceAndIsRefusedShortOfIt()
    {
        Play.Start();
        MC2UserInfo user = MC2UserInfo.Instance;
        PopupExtention ext = PopupExtention.Instance;
        long price = ext._extention_need_dirt, max = user._have_dirt_max;
        // One dirt short: refused with text 20001 and nothing changes.
        user._have_dirt = price - 1;
        Play.Do("PopupExtention.ExtentionDirtBtn");
        Message(20001);
        Assert.Equal(max, user._have_dirt_max);
        Assert.Equal(price - 1, user._have_dirt);

        // The refusal popup is closed first, so its staying closed below shows the paid path
        // opened none.
        Play.Do("PopupPublicMsg.OffOneBtnPop");
        user._have_dirt = price;
        Play.Do("PopupExtention.ExtentionDirtBtn");
        Assert.False(PopupPublicMsg.Instance._pop_one_btn.activeSelf);
        // Paying exactly the price leaves 0 dirt and raises the cap by the extension count.
        Assert.Equal(0, user._have_dirt);
        Assert.Equal(max + ext._extention_dirt_count, user._have_dirt_max);
        Assert.Equal(price + 1500000000L, ext._extention_need_dirt);   // the step in ExtentionDirtBtn
        Assert.Equal(1, ext._extention_level);
        Assert.Contains("_label_current_level: lv. 1\n", Play.Do("show PopupExtention"));
    }

    [Fact]
    public void AvatarIsBoughtWithDiamondsTapsOnItsSpeedAndUpgradesFaster()
    {
        Play.Start();
        AvatarBase avatar = AvatarBase.Instance;
        long price = Table.GetLong("Avatar", "Price", 10001), up = Table.GetLong("Avatar", "UpPrice", 10001);
        // One diamond short: refused with text 20003 and the confirm popup stays shut.
        MC2UserInfo.Instance._have_diamond = price - 1;
        Play.Do("AvatarBuy.BuyCube 1");
        Message(20003);
        Assert.False(PopupPublicMsg.Instance._pop_dia_use_avatar.activeSelf);

        MC2UserInfo.Instance._have_diamond = price;
        Play.Do("PopupPublicMsg.OffOneBtnPop\nAvatarBuy.BuyCube 1");
        Assert.True(PopupPublicMsg.Instance._pop_dia_use_avatar.activeSelf);
        // buyOk spends the whole price, marks avatar 1 bought and shows its open panel.
        Play.Do("AvatarBuy.buyOk");
        Assert.Equal(0, MC2UserInfo.Instance._have_diamond);
        Assert.Equal(1, AvatarBuy.Instance._buy_avatar_state[1]);
        Assert.True(AvatarBuy.Instance._open_pop[1].activeSelf);

        // Equipped, it taps the dirt button once each AtkSpeed ms.
        float speed = avatar._avatar_atk_speed[1] / 1000f;
        Assert.Equal(Table.GetInt("Avatar", "AtkSpeed", 10001), avatar._avatar_atk_speed[1]);
        long taps = GameRecord.Instance._total_touch_dirt;
        // Waiting 3.5 periods gives 3 taps; with 1000 ms, 3.5 s holds taps at 1, 2 and 3 s.
        Play.Do("AvatarActive.EquipAvatar 1\nwait " + (speed * 3.5f));
        Assert.Equal(taps + 3, GameRecord.Instance._total_touch_dirt);

        // Level 0 to 1 is free, 1 to 2 costs UpPrice x 1; each level takes ASUpCount ms off.
        MC2UserInfo.Instance._have_soul_stone = up;
        Play.Do("AvatarUpgrade.UpgradeCube 1\nAvatarUpgrade.UpgradeCube 1\nwait 3");
        Assert.Equal(2, avatar._avatar_level[1]);
        // Soul stones were exactly UpPrice, so the two upgrades together spend it all.
        Assert.Equal(0, MC2UserInfo.Instance._have_soul_stone);
        // Two levels off AtkSpeed; with 1000 ms and a step of 50, 1000 less 2 x 50 gives 900.
        int faster = Table.GetInt("Avatar", "AtkSpeed", 10001) - 2 * Table.GetInt("Avatar", "ASUpCount", 10001);
        Assert.Equal(faster, avatar._avatar_atk_speed[1]);
        // The label shows seconds: 900 ms prints as 0.9.
        Assert.Contains("_label_avatar_atk_speed[1]: " + faster / 1000.0 + "\n", Play.Do("show AvatarBase"));
    }
}
