// Stand-in for the platform log (dlog): every message goes to standard error as "L/TAG: text".
namespace Tizen
{
    public static class Log
    {
        public static void Verbose(string tag, string message) => Write("V", tag, message);
        public static void Debug(string tag, string message) => Write("D", tag, message);
        public static void Info(string tag, string message) => Write("I", tag, message);
        public static void Warn(string tag, string message) => Write("W", tag, message);
        public static void Error(string tag, string message) => Write("E", tag, message);
        public static void Fatal(string tag, string message) => Write("F", tag, message);

        private static void Write(string level, string tag, string message)
        {
            global::System.Console.Error.WriteLine($"{level}/{tag}: {message}");
        }
    }
}
