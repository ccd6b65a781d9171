// Stand-in for the platform log (dlog): every message goes to standard error as "L/TAG: text" (with
// "File.cs: Func(12) > " before the text when the caller names its place).
namespace Tizen
{
    public static class Log
    {
        public static void Verbose(string tag, string message) => Write("V", tag, message);
        public static void Debug(string tag, string message, string file = "", string func = "", int line = 0) => Write("D", tag, Place(file, func, line) + message);
        public static void Info(string tag, string message, string file = "", string func = "", int line = 0) => Write("I", tag, Place(file, func, line) + message);
        public static void Warn(string tag, string message) => Write("W", tag, message);
        public static void Error(string tag, string message, string file = "", string func = "", int line = 0) => Write("E", tag, Place(file, func, line) + message);

        /// <summary>"File.cs: Func(12) > " when the caller names its place, as dlog shows it.</summary>
        private static string Place(string file, string func, int line) =>
            string.IsNullOrEmpty(file) ? "" : $"{(global::System.IO.Path.GetFileName(file))}: {func}({line}) > ";

        private static void Write(string level, string tag, string message)
        {
            global::System.Console.Error.WriteLine($"{level}/{tag}: {message}");
        }
    }
}
