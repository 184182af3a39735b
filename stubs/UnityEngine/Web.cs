// Stand-ins for UnityEngine.WWW and AssetBundle (SlLoadXml's bundle tables). There are no asset
// bundles on this machine: a download finishes at once with no bundle, and the script logs that.
namespace UnityEngine
{
    public class WWW
    {
        public WWW(string url) { this.url = url; }
        public string url { get; private set; }
        public AssetBundle assetBundle { get { return null; } }
        public void Dispose() { }
    }

    public class AssetBundle : Object
    {
        public Object mainAsset { get { return null; } }
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
