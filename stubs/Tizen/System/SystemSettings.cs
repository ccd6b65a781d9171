// Stand-in for the system settings service: values are kept in the device folder (settings.txt,
// "key<TAB>value"); setting one, or another program changing the file, raises its Changed event.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Tizen.System
{
    public static class SystemSettings
    {
        private const string File = "settings.txt";
        private static readonly string[] keys = { "wallpaper_home_screen", "locale_language" };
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
            // An unset key gives "en_US" in this stub, while the platform service reports the
            // language the device is configured with.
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
            foreach (string key in keys)
            {
                known[key] = DeviceFolder.Get(File, key);
            }
            DeviceFolder.Watch(File, () =>
            {
                foreach (string key in keys.Where(k => known[k] != DeviceFolder.Get(File, k)))
                {
                    Notify(key);
                }
            });
        }

        private static void Notify(string key)
        {
            known[key] = DeviceFolder.Get(File, key);
            switch (key)
            {
                case "wallpaper_home_screen":
                    HostLoop.Post(() => WallpaperHomeScreenChanged?.Invoke(null, new WallpaperHomeScreenChangedEventArgs()));
                    break;
                case "locale_language":
                    HostLoop.Post(() => LocaleLanguageChanged?.Invoke(null, new LocaleLanguageChangedEventArgs()));
                    break;
            }
        }
    }

    public class WallpaperHomeScreenChangedEventArgs : EventArgs
    {
    }

    public class LocaleLanguageChangedEventArgs : EventArgs
    {
    }
}
