using SettingCore;
using SettingWallpaper.Common;
using SettingWallpaper.Core;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace SettingWallpaper
{
    /// <summary>
    /// The wallpaper settings page. Its views are built by the ViewManager.
    /// </summary>
    public class MainPage : MenuGadget
    {
        /// <summary>
        /// The page's texts, set in OnCreate before any view reads them
        /// </summary>
        public static NUIGadgetResourceManager gadgetResourceManager;

        private ViewManager viewManager;

        protected override View OnCreate()
        {
            base.OnCreate();
            gadgetResourceManager = NUIGadgetResourceManager;
            Resources.ResourcePath = GetResourcePath("");
            viewManager = new ViewManager();
            Window.Instance.Resized += OnWindowResized;
            return viewManager.GetWallpaperView();
        }

        private void OnWindowResized(object sender, Window.ResizedEventArgs e)
        {
            viewManager?.UpdateWallpaperView();
        }

        protected override void OnDestroy()
        {
            Window.Instance.Resized -= OnWindowResized;
            viewManager?.Dispose();
            viewManager = null;
            base.OnDestroy();
        }
    }
}
