/*
 * Feeds a changed TapItem table back through ReadXml and checks the new value replaces the old and
 * drives the next level's price.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TableTests
{
    [Fact]
    public void ATableReadAgainReplacesTheOldOneAndPricesTheNextLevel()
    {
        Play.Start();
        string xml = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Tables", "TapItem.xml"));
        int row = xml.IndexOf("ID=\"10000\"");
        int price = xml.IndexOf("BasePrice=\"", row) + "BasePrice=\"".Length;
        // Swaps row 10000's BasePrice value for 7, up to its closing quote.
        xml = xml.Substring(0, price) + "7" + xml.Substring(xml.IndexOf('"', price));

        SlLoadXml.FindObjectOfType<SlLoadXml>().ReadXml(new TextAsset(xml) { name = "TapItem" });
        Assert.Equal(7, SlXmlMgr.Instance.GetLong("TapItem", "BasePrice", 10000));
        Assert.Equal("7", SlXmlMgr.Instance.GetString("TapItem", "BasePrice", 10000));

        MC2UserInfo.Instance._have_dirt = 1000;
        Play.Do("TapItemList.LearnTapItem00 0");
        Assert.Equal(1, TapItemList.Instance._item_level[0]);
        // With BasePrice 7 at level 1, the expected price is 7 + 7 - 3 = 11.
        Assert.Equal(7 * 1 * 1 + 7 * 1 * 1 * 1 - 3, TapItemList.Instance._item_price[0]);
    }
}
