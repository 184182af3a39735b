/*
 * Drives MySave directly with a one-field save component, writing a file and reading it back in
 * text and non-text mode, and checks that a non-text file missing its last bytes fails to load.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class SaveFileTests
{
    // A save component that writes one value and reads it back.
    class Counter : SaveComponent
    {
        public int value;
        public override void SaveXml(XmlDocument doc, XmlNode node) { MySave.inst.AddNode(doc, node, "Counter", value); }
        public override void LoadXml(XmlNode node) { value = int.Parse(node.SelectSingleNode("Counter").InnerText); }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MySaveReadsBackWhatItWrote(bool isText)
    {
        Play.Start();
        MySave save = MySave.inst;
        var counter = new GameObject("Counter").AddComponent<Counter>();
        // The counter becomes the only component saved and loaded.
        save._saveComps = new SaveComponent[] { counter };
        save._isText = isText;
        string path = Path.GetTempFileName();

        counter.value = 42;
        Assert.True(save.Save(path));
        // The literal element is in the file exactly when isText is true.
        Assert.Equal(!isText, !File.ReadAllText(path).Contains("<Counter>42</Counter>"));
        // Zeroed first, so the 42 after Load comes from the file.
        counter.value = 0;
        Assert.True(save.Load(path));
        Assert.Equal(42, counter.value);
    }

    [Fact]
    public void AnEncryptedSaveCutShortDoesNotLoad()
    {
        Play.Start();
        MySave save = MySave.inst;
        save._isText = false;
        string path = Path.GetTempFileName();
        Assert.True(save.Save(path));
        using (FileStream f = File.OpenWrite(path)) f.SetLength(f.Length - 3);

        Assert.False(save.Load(path));
    }
}
