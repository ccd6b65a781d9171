// Stand-in for the system settings service: values are kept in the device folder (settings.txt,
// "key<TAB>value"); setting one, or another program changing the file, raises its Changed event.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Tizen.System
{
    public static class SystemSettings
    {
        private const string File = "settings.txt";
        private static readonly Dictionary<string, string> known = new Dictionary<string, string>();
        private static bool watching;

        static SystemSettings()
        {
            HostLoop.OnReset(() =>
            {
                WallpaperHomeScreenChanged = null;
                LocaleLanguageChanged = null;
                known.Clear();
                watching = false;
            });
        }

        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCommands()
        {
            HostLoop.AddCommand("language", "language <locale>   (the device language changes, e.g. language ko_KR)", text =>
            {
                if (string.IsNullOrWhiteSpace(text))
                {
                    throw new HostCommandException("language <locale>");
                }
                LocaleLanguage = text.Trim();
            });
        }

        public static event EventHandler<WallpaperHomeScreenChangedEventArgs> WallpaperHomeScreenChanged;
        public static event EventHandler<LocaleLanguageChangedEventArgs> LocaleLanguageChanged;

        /// <summary>The home-screen wallpaper's path; null while none is set.</summary>
        public static string WallpaperHomeScreen
        {
            get => Read("wallpaper_home_screen");
            set => Write("wallpaper_home_screen", value);
        }

        /// <summary>The device's language, such as "en_US".</summary>
        public static string LocaleLanguage
        {
            get => Read("locale_language") ?? "en_US";
            set => Write("locale_language", value);
        }

        internal static CultureInfo LocaleCulture()
        {
            try
            {
                return CultureInfo.GetCultureInfo(LocaleLanguage.Replace("_", "-"));
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        private static string Read(string key)
        {
            Watch();
            return DeviceFolder.Get(File, key);
        }

        private static void Write(string key, string value)
        {
            Watch();
            DeviceFolder.Set(File, key, value);
            Notify(key);
        }

        private static void Watch()
        {
            if (watching)
            {
                return;
            }
            watching = true;
            foreach (var row in DeviceFolder.ReadTable(File))
            {
                known[row[0]] = row.Length > 1 ? row[1] : "";
            }
            DeviceFolder.Watch(File, () =>
            {
                var now = new Dictionary<string, string>();
                foreach (var row in DeviceFolder.ReadTable(File))
                {
                    now[row[0]] = row.Length > 1 ? row[1] : "";
                }
                foreach (string key in new[] { "wallpaper_home_screen", "locale_language" })
                {
                    known.TryGetValue(key, out string before);
                    now.TryGetValue(key, out string after);
                    if (before != after)
                    {
                        Notify(key);
                    }
                }
            });
        }

        private static void Notify(string key)
        {
            string value = DeviceFolder.Get(File, key);
            known[key] = value;
            switch (key)
            {
                case "wallpaper_home_screen":
                    HostLoop.Post(() => WallpaperHomeScreenChanged?.Invoke(null, new WallpaperHomeScreenChangedEventArgs(value)));
                    break;
                case "locale_language":
                    HostLoop.Post(() => LocaleLanguageChanged?.Invoke(null, new LocaleLanguageChangedEventArgs(value)));
                    break;
            }
        }
    }

    public class WallpaperHomeScreenChangedEventArgs : EventArgs
    {
        internal WallpaperHomeScreenChangedEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public class LocaleLanguageChangedEventArgs : EventArgs
    {
        internal LocaleLanguageChangedEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
