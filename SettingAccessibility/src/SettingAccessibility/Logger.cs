namespace SettingAccessibility
{
    /// <summary>
    /// Writes the page's log entries under one tag so they can be filtered together.
    /// </summary>
    internal class Logger
    {
        internal static readonly string LogTag = "SettingTalkBack";

        internal static void Verbose(string msg)
        {
            Tizen.Log.Verbose(LogTag, msg);
        }
    }
}
