// Stand-in for the toolkit's theme service: the platform theme (light or dark) is kept in the
// device folder (settings.txt, key "theme"); the host's `theme` command or another program changing
// it raises ThemeChanged and tells the theme-sensitive views. Of the theme's styles it holds the
// app bar's, whose back button shows a back icon, and those of the themes applied (ApplyTheme),
// which restyle the controls and image views that name them (StyleName).
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public static class ThemeManager
    {
        private const string LightId = "org.tizen.default-light-theme";
        private const string DarkId = "org.tizen.default-dark-theme";
        private static readonly List<WeakReference<View>> sensitive = new List<WeakReference<View>>();
        private static bool watching;
        private static string lastId;

        static ThemeManager()
        {
            HostLoop.OnReset(() =>
            {
                ThemeChanged = null;
                sensitive.Clear();
                watching = false;
                lastId = null;
                foreach (string key in applied)
                {
                    Styles.Remove(key);
                }
                applied.Clear();
            });
        }

        public static event EventHandler<ThemeChangedEventArgs> ThemeChanged;

        /// <summary>"org.tizen.default-light-theme" or "org.tizen.default-dark-theme".</summary>
        public static string PlatformThemeId
        {
            get
            {
                Watch();
                return DeviceFolder.Get("settings.txt", "theme") == "dark" ? DarkId : LightId;
            }
        }

        private static void Watch()
        {
            if (!watching)
            {
                watching = true;
                lastId = PlatformThemeId;
                DeviceFolder.Watch("settings.txt", Changed);
            }
        }

        /// <summary>Tells of the platform theme when it is not the one last told.</summary>
        private static void Changed()
        {
            string now = PlatformThemeId;
            if (now != lastId)
            {
                lastId = now;
                Raise(now);
            }
        }

        /// <summary>The host's `theme light|dark` command.</summary>
        internal static void ChangePlatformTheme(string to)
        {
            if (to != "light" && to != "dark")
            {
                throw new HostCommandException("theme light|dark");
            }
            Watch();
            DeviceFolder.Set("settings.txt", "theme", to);
            Changed();
        }

        private static void Raise(string id)
        {
            var e = new ThemeChangedEventArgs { ThemeId = id, PlatformThemeId = id, IsPlatformThemeChanged = true };
            ThemeChanged?.Invoke(null, e);
            foreach (var weak in sensitive.ToList())
            {
                if (weak.TryGetTarget(out View view))
                {
                    view.ThemeChangedByHost(e);
                }
            }
        }

        /// <summary>Styles by name, from the themes applied.</summary>
        internal static readonly Dictionary<string, object> Styles = new Dictionary<string, object>
        {
            ["Tizen.NUI.Components.AppBar"] = new Components.AppBarStyle
            {
                BackButton = new Components.ButtonStyle { Icon = new ImageViewStyle { ResourceUrl = AppContext.BaseDirectory + "res/Tizen/images/back.png" } },
            },
        };

        private static readonly List<string> applied = new List<string>();

        /// <summary>Makes the theme's styles current and restyles the controls that name them.</summary>
        public static void ApplyTheme(Theme theme)
        {
            foreach (var style in theme.Styles)
            {
                Styles[style.Key] = style.Value;
                applied.Add(style.Key);
            }
            foreach (var weak in sensitive.ToList())
            {
                if (weak.TryGetTarget(out View view) && theme.GetStyle(view.StyleName) != null)
                {
                    view.ApplyNamedStyle(theme.GetStyle(view.StyleName));
                }
            }
        }

        public static ViewStyle GetStyle(string styleName) => styleName != null && Styles.TryGetValue(styleName, out object style) ? style as ViewStyle : null;

        internal static void Register(View view)
        {
            Watch();
            sensitive.Add(new WeakReference<View>(view));
            if (sensitive.Count % 256 == 0)
            {
                sensitive.RemoveAll(w => !w.TryGetTarget(out _));
            }
        }

        internal static void Unregister(View view)
        {
            sensitive.RemoveAll(w => !w.TryGetTarget(out View v) || v == view);
        }
    }
}
