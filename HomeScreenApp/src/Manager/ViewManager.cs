/*
 * Shows the system home-screen wallpaper as an image filling the app's window and keeps it
 * current. The constructor builds the view, adds it to the window, loads the wallpaper once, and
 * then subscribes to the wallpaper-change event, so each later change reruns the same load. Errors
 * from reading the setting or loading the image are caught and logged, not thrown.
 */
using Tizen.NUI.BaseComponents;
using Tizen.NUI;
using Tizen.System;
using Tizen;
using System;
using static HomeScreenApp.Common.Resources;

namespace HomeScreenApp.Manager
{
    internal class ViewManager
    {
        private ImageView HomeScreenView;
        private string HomeScreenWallpaper { get; set; }

        public ViewManager()
        {
            HomeScreenView = new ImageView()
            {
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HeightResizePolicy = ResizePolicyType.FillToParent,
                Layout = new RelativeLayout(),
                Padding = new Extents(0, 0, 0, 48).SpToPx(),
                FittingMode = FittingModeType.ScaleToFill
            };
            Window.Instance.Add(HomeScreenView);
            // The wallpaper is loaded directly here because the handler below runs only when the
            // setting later changes.
            SetHomeScreenWallpaper();
            SystemSettings.WallpaperHomeScreenChanged += OnHomeScreenWallpaperChanged;
        }

        private void OnHomeScreenWallpaperChanged(object sender, WallpaperHomeScreenChangedEventArgs e)
        {
            SetHomeScreenWallpaper();
        }

        private void SetHomeScreenWallpaper()
        {
            try
            {
                HomeScreenWallpaper = SystemSettings.WallpaperHomeScreen;
                Log.Info(LogTag, "HomeScreenWallpaper: " + (HomeScreenWallpaper ?? "Wallpaper path is empty"));
                // A null setting falls back to the bundled default background, and Reload makes
                // the view fetch the new URL.
                HomeScreenView.ResourceUrl = HomeScreenWallpaper ?? "*Resource*/images/default_bg.png";
                HomeScreenView.Reload();
            }
            catch (ArgumentException ex)
            {
                Log.Error(LogTag, "ArgumentException: " + ex.Message);
            }
            catch (NotSupportedException ex)
            {
                Log.Error(LogTag, "NotSupportedException: " + ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Log.Error(LogTag, "InvalidOperationException: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.Error(LogTag, "UnauthorizedAccessException Exception: " + ex.Message);
            }
            catch
            {
                Log.Error(LogTag, "Catch Unknown Exception: ");
            }
        }
    }

}
