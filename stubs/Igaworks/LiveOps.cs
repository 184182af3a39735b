// Stand-in for the Igaworks push SDK (IgaworksUnityAOS): logs enable and disable.
using UnityEngine;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static class LiveOps
        {
            public static void enableService(bool enable) { Debug.Log("Push " + (enable ? "on" : "off")); }
        }
    }
}
