/*
 * Stand-in for the anti-cheat plug-in's ObscuredPrefs (CodeStage.AntiCheat.ObscuredTypes): not the
 * plug-in, only the member the app's scripts call. The app only reads its purchase flag here; the
 * store purchase that would write it is never made on this machine, so no flag is ever stored and
 * every read gives the caller's default.
 */
namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static bool GetBool(string key, bool defaultValue) => defaultValue;
    }
}
