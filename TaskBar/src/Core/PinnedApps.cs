using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tizen.Applications;

namespace TaskBar.Core
{
    /// <summary>
    /// The IDs of the pinned apps in bar order, kept one a line in the app's data folder so they
    /// stay pinned across runs.
    /// </summary>
    static class PinnedApps
    {
        private const string FileName = "pinned_apps.txt";

        /// <summary>
        /// Raised after the pinned apps change, so both rows of the bar can follow.
        /// </summary>
        public static event Action Changed;

        private static string FilePath => Application.Current.DirectoryInfo.Data + FileName;

        public static List<string> Read()
        {
            if (!File.Exists(FilePath))
            {
                return new List<string>();
            }
            return File.ReadAllLines(FilePath).Where(line => line.Length > 0).Distinct().ToList();
        }

        /// <summary>
        /// Adds the apps that are not pinned yet at the end of the bar.
        /// </summary>
        public static void Pin(IEnumerable<string> appIds)
        {
            List<string> pinned = Read();
            List<string> added = appIds.Where(id => !string.IsNullOrEmpty(id) && !pinned.Contains(id)).Distinct().ToList();
            if (added.Count > 0)
            {
                Save(pinned.Concat(added));
            }
        }

        public static void Unpin(IEnumerable<string> appIds)
        {
            List<string> pinned = Read();
            if (pinned.RemoveAll(id => appIds.Contains(id)) > 0)
            {
                Save(pinned);
            }
        }

        private static void Save(IEnumerable<string> pinned)
        {
            File.WriteAllLines(FilePath, pinned);
            Changed?.Invoke();
        }
    }
}
