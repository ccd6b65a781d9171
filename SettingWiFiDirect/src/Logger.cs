/*
 * Sends messages to Tizen.Log at debug, info or error level, always under the single tag in LogTag
 * so this component's output can be filtered by it. The compiler fills in the caller's file,
 * member and line through the caller-info attributes.
 */
using System.Runtime.CompilerServices;

namespace SettingWiFiDirect
{
    /// <summary>
    /// Encapsulates Tizen logging functionality to provide a logger that can filter logs by tag.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    internal class Logger
    {
        internal static readonly string LogTag = "SettingWiFiDirect";

        /// <summary>
        /// Callers pass only msg; passing file, func or line explicitly replaces the caller details
        /// the compiler would supply.
        /// </summary>
        internal static void Debug(string msg, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            Tizen.Log.Debug(LogTag, msg, file, func, line);
        }

        internal static void Info(string msg, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            Tizen.Log.Info(LogTag, msg, file, func, line);
        }

        internal static void Error(string msg, [CallerFilePath] string file = "", [CallerMemberName] string func = "", [CallerLineNumber] int line = 0)
        {
            Tizen.Log.Error(LogTag, msg, file, func, line);
        }
    }
}
