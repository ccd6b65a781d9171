// Stand-in for the settings framework: a part offers its pages through a SettingMenuProvider, each
// page a MenuGadget registered under a path. Instead of the settings app's menu tree, the host
// (stubs/SettingsHost) opens the part's highest-scored page and carries out NavigateTo; a page's
// resources are the part's res/ folder in the host's output (res/<AssemblyName>/).
using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace SettingCore
{
    /// <summary>What a settings part offers: its pages and where they are registered.</summary>
    public abstract class SettingMenuProvider
    {
        public abstract SettingMenu[] Provide();
    }

    /// <summary>A page registered under a path; the part's highest score is its top page.</summary>
    public class SettingMenu
    {
        public SettingMenu(string path, int Score, Type gadgetType)
        {
            Path = path;
            this.Score = Score;
            GadgetType = gadgetType;
        }

        public string Path { get; }

        public int Score { get; }

        public Type GadgetType { get; }
    }

    public class MenuCustomizationItem
    {
    }

    /// <summary>A settings page.</summary>
    public class MenuGadget : NUIGadget
    {
        public MenuGadget() : this(NUIGadgetType.Normal)
        {
        }

        public MenuGadget(NUIGadgetType type) : base(type)
        {
        }

        /// <summary>The page's title, shown in its app bar.</summary>
        public virtual string ProvideTitle() => "";

        protected virtual void OnCustomizationUpdate(IEnumerable<MenuCustomizationItem> items)
        {
        }

        /// <summary>A file of the part's res/ folder (the folder itself, ending in "/", for "").</summary>
        public string GetResourcePath(string relativeFilePath)
        {
            return global::System.IO.Path.Combine(AppContext.BaseDirectory, "res", GetType().Assembly.GetName().Name) + "/" + relativeFilePath;
        }

        /// <summary>Opens the page registered under the path.</summary>
        public void NavigateTo(string menuPath) => GadgetNavigation.Forward?.Invoke(menuPath);

        internal View Create() => OnCreate();

        internal void Destroy() => OnDestroy();
    }

    /// <summary>A page of the settings app's main menu, shown there with an icon.</summary>
    public class MainMenuGadget : MenuGadget
    {
        public virtual string ProvideIconPath() => null;

        public virtual Color ProvideIconColor() => null;

        public bool IsLightTheme => ThemeManager.PlatformThemeId.Contains("light");
    }

    /// <summary>The settings app's page navigation, which the host provides.</summary>
    public static class GadgetNavigation
    {
        internal static Action<string> Forward { get; set; }

        internal static Action Back { get; set; }

        /// <summary>Closes the top page, as the back key does.</summary>
        public static void NavigateBack() => Back?.Invoke();
    }
}
