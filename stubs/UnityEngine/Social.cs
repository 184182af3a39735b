// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: no sign-in service here, so the
// player is never signed in and a score report fails.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback) { callback(false); }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active;
        public static SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
        public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
    }
}
