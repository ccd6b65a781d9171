// Stand-in for the device's own storage: the services of the stand-in keep their state in plain
// text files (one item a line, tab-separated) in one folder. DEVICE_HOME names it (a new or empty
// folder gets a copy of stubs/device/); unset, each run gets a fresh copy in a temporary folder. The folder in use is also exported to
// the native environment as NATIVE_DEVICE_HOME for the C stand-ins (stubs/native/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Tizen
{
    public static class DeviceFolder
    {
        private static string path;
        private static string madeHere;
        private static string exported;
        private static readonly Dictionary<string, string> seen = new Dictionary<string, string>();
        private static readonly List<(string File, Action Changed)> watchers = new List<(string, Action)>();

        /// <summary>The folder in use; set it before a start to share one folder between runs (a
        /// folder set here is the setter's, and stays when the run ends).</summary>
        public static string Path
        {
            get
            {
                // Locked and set only once the seed is copied: a program may read it from a pool thread.
                lock (seen)
                {
                    if (path == null)
                    {
                        string dir = Environment.GetEnvironmentVariable("DEVICE_HOME");
                        if (string.IsNullOrEmpty(dir))
                        {
                            dir = madeHere = global::System.IO.Path.Combine(global::System.IO.Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
                        }
                        if (!Directory.Exists(dir) || !Directory.EnumerateFileSystemEntries(dir).Any())
                        {
                            CopyFolder(global::System.IO.Path.Combine(AppContext.BaseDirectory, "device-seed"), dir);
                        }
                        path = dir;
                    }
                    if (path != exported)
                    {
                        exported = path;
                        SetNativeEnvironment("NATIVE_DEVICE_HOME", path, 1);
                    }
                    return path;
                }
            }
            set
            {
                path = value;
                madeHere = null;
            }
        }

        [DllImport("libc", EntryPoint = "setenv")]
        private static extern int SetNativeEnvironment(string name, string value, int overwrite);

        public static string File(string name) => global::System.IO.Path.Combine(Path, name);

        public static string[] ReadLines(string name)
        {
            string file = File(name);
            return global::System.IO.File.Exists(file) ? global::System.IO.File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray() : new string[0];
        }

        /// <summary>Rows of a tab-separated file.</summary>
        public static List<string[]> ReadTable(string name) => ReadLines(name).Select(l => l.Split('\t')).ToList();

        public static void WriteTable(string name, IEnumerable<string[]> rows) => WriteLines(name, rows.Select(r => string.Join("\t", r)));

        public static void WriteLines(string name, IEnumerable<string> lines)
        {
            string text = string.Concat(lines.Select(l => l + "\n"));
            global::System.IO.File.WriteAllText(File(name), text);
            seen[name] = text;
        }

        /// <summary>Key and value pairs, one a line.</summary>
        public static string Get(string name, string key)
        {
            return ReadTable(name).Where(r => r[0] == key).Select(r => r.Length > 1 ? r[1] : "").LastOrDefault();
        }

        public static void Set(string name, string key, string value)
        {
            var rows = ReadTable(name).Where(r => r[0] != key).ToList();
            if (value != null)
            {
                rows.Add(new[] { key, value });
            }
            WriteTable(name, rows);
        }

        /// <summary>Calls changed on the main loop when another program changes the file.</summary>
        public static void Watch(string name, Action changed)
        {
            if (!seen.ContainsKey(name))
            {
                seen[name] = Read(name);
            }
            watchers.Add((name, changed));
        }

        internal static void Poll()
        {
            if (path == null)
            {
                return;
            }
            foreach (var name in watchers.Select(w => w.File).Distinct().ToList())
            {
                string now = Read(name);
                if (seen.TryGetValue(name, out string before) && before != now)
                {
                    seen[name] = now;
                    foreach (var w in watchers.Where(w => w.File == name).ToList())
                    {
                        w.Changed();
                    }
                }
            }
        }

        internal static void Reset()
        {
            if (madeHere != null && madeHere == path && Directory.Exists(madeHere))
            {
                Directory.Delete(madeHere, true);
            }
            madeHere = null;
            path = null;
            seen.Clear();
            watchers.Clear();
        }

        private static string Read(string name)
        {
            string file = File(name);
            if (Directory.Exists(file))
            {
                return string.Join("\n", Directory.GetFiles(file, "*", SearchOption.AllDirectories).OrderBy(f => f)
                    .Select(f => f + global::System.IO.File.GetLastWriteTimeUtc(f).Ticks));
            }
            return global::System.IO.File.Exists(file) ? global::System.IO.File.ReadAllText(file) : "";
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            if (!Directory.Exists(from))
            {
                return;
            }
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dir.Replace(from, to));
            }
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                global::System.IO.File.Copy(file, file.Replace(from, to), true);
            }
        }
    }
}
