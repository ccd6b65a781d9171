/*
 * Builds the wallpaper view and its view model, and opens a secondary child window of the main
 * window for browsing albums when the folder button is clicked. That window holds exactly one of
 * three views: the album list, the album detail, or the no-albums view. The choice depends on
 * isAlbumDetailView and on whether albums exist. Window orientation and resize events resize
 * whichever views exist. Album content updates, platform theme changes and main window visibility
 * are relayed into the view models and the child window. Dispose tears all of this down and
 * removes the handlers registered on longer-lived objects.
 */
using SettingWallpaper.Common;
using SettingWallpaper.MediaContent;
using SettingWallpaper.Models;
using SettingWallpaper.ViewModels;
using SettingWallpaper.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen.NUI.Xaml;
using Tizen.System;
using Window = Tizen.NUI.Window;

namespace SettingWallpaper.Core
{
    using static Tizen.Log;
    using RectangleTizen = Tizen.NUI.Rectangle;

    /// <summary>
    /// All views are created here
    /// </summary>
    internal class ViewManager : IDisposable
    {
        private WallpaperView wallpaperView;
        private AlbumView albumView;
        private NoAlbumsView noAlbumsView;
        private AlbumDetailView albumDetailView;

        private AlbumViewModel albumViewModel;
        private AlbumDetailViewModel albumDetailViewModel;
        private WallpaperViewModel wallpaperViewModel;

        private Window customWindow;
        private IBorderInterface appCustomBorder;
        private bool isAlbumDetailView = false;

        public ViewManager()
        {
            // The theme is applied before any view below is constructed.
            UpdateTheme(ThemeManager.PlatformThemeId);
            wallpaperViewModel = new WallpaperViewModel();
            wallpaperViewModel.FolderClicked += OnFolderClicked;
            wallpaperViewModel.WallpaperChanged += OnWallpaperChanged;
            wallpaperView = new WallpaperView();
            wallpaperView.BindingContext = wallpaperViewModel;
            // The view's wallpaper list is bound to the view model's WallpaperListSource property
            // through the binding context set above.
            wallpaperView.SetBinding(WallpaperView.WallpaperListProperty, "WallpaperListSource");
            // Only a press of the first touch point toggles the preview. Returning true marks
            // every touch as consumed.
            wallpaperView.TouchEvent += (object source, View.TouchEventArgs e) =>
            {
                if (e.Touch.GetState(0) == PointStateType.Down)
                {
                    wallpaperView.TogglePreview();
                }
                return true;
            };

            // These three sources outlive this object, which is why Dispose unsubscribes from each
            // of them.
            AlbumContent.Instance.AlbumContentUpdated += OnAlbumContentUpdated;
            ThemeManager.ThemeChanged += OnThemeChanged;
            Window.Instance.VisibilityChanged += OnWindowVisibilityChanged;
        }

        /// <summary>
        /// Refreshes the view first and then recomputes the view model's maximum wallpaper count.
        /// </summary>
        public void UpdateWallpaperView()
        {
            wallpaperView?.UpdateView();
            wallpaperViewModel.UpdateMaxWallpapers();
        }

        public View GetWallpaperView()
        {
            return wallpaperView;
        }

        /// <summary>
        /// Called when the folder button is clicked
        /// </summary>
        private void OnFolderClicked()
        {
            // The order matters. UpdateCustomWindow returns early without a window and reads
            // albumViewModel to choose a view, so both must exist first. UpdateViews then sizes
            // the chosen view to the window.
            CreateCustomWindow();
            CreateAlbumViewModel();
            UpdateCustomWindow();
            UpdateViews();
        }

        /// <summary>
        /// Create custom window
        /// </summary>
        private void CreateCustomWindow()
        {
            // The size is computed first because the position is derived from it.
            var size = GetCustomWindowSize();
            Debug(Core.Application.LogTag, "window size :" + size.Width + " ," + size.Height);

            var position = GetCustomWindowPosition(size.Width, size.Height);
            Debug(Core.Application.LogTag, "window position :" + position.X + " , " + position.Y);

            // The window is created once and reused. Later folder clicks only reposition and raise
            // it.
            if (customWindow == null)
            {
                appCustomBorder = new CustomBorder();
                (appCustomBorder as CustomBorder).CloseClicked += () => { wallpaperView.UpdateAlbumFolderIcon(); };
                customWindow = new Window("FolderWindow", appCustomBorder, new RectangleTizen(position.X, position.Y, size.Width, size.Height), false);

                customWindow.SetTransparency(true);
                customWindow.BackgroundColor = Color.Transparent;
                List<Window.WindowOrientation> availableOrientations = new List<Window.WindowOrientation>()
                {
                    Window.WindowOrientation.Landscape,
                    Window.WindowOrientation.LandscapeInverse,
                    Window.WindowOrientation.NoOrientationPreference,
                    Window.WindowOrientation.Portrait,
                    Window.WindowOrientation.PortraitInverse,
                };
                customWindow.SetAvailableOrientations(availableOrientations);
                customWindow.OrientationChanged += OnCustomWindowOrientationChanged;
                customWindow.Resized += OnCustomWindowResized;
                // Makes the album window a child of the main window.
                customWindow.SetParent(Window.Instance);
            }

            // Applied on every call, including reuse, so the window follows the main window's
            // current size and position.
            customWindow.WindowPositionSize = new RectangleTizen(position.X, position.Y, size.Width, size.Height);
            customWindow.Raise();
        }

        /// <summary>
        /// Get custom window size based on current window orientation and window size
        /// </summary>
        /// <returns>Returns Size2D</returns>
        private Size2D GetCustomWindowSize()
        {
            // Returns half the main window size, oriented so width is never less than height. For
            // example, 1920x1080 gives 960x540, and 1080x1920 also gives 960x540 because the
            // halves are swapped.
            var wHalf = Window.Instance.WindowSize.Width / 2;
            var hHalf = Window.Instance.WindowSize.Height / 2;
            return wHalf < hHalf ? new Size2D(hHalf, wHalf) : new Size2D(wHalf, hHalf);
        }

        /// <summary>
        /// Get custom window position based on window width and height
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns>Returns Position2D</returns>
        private Position2D GetCustomWindowPosition(int width, int height)
        {
            var xoffset = Window.Instance.WindowPosition.X;
            var yoffset = Window.Instance.WindowPosition.Y;
            Tizen.Log.Debug(Core.Application.LogTag, "current X offset :" + xoffset + " , Y offset" + yoffset);

            int x, y;
            // A taller-than-wide window is centred in the main window. Otherwise it is centred
            // horizontally and its bottom edge sits 40% of the main height above the main window's
            // bottom.
            if (width < height)
            {
                x = (Window.Instance.WindowSize.Width - width) / 2 + xoffset;
                y = (Window.Instance.WindowSize.Height - height) / 2 + yoffset;
            }
            else
            {
                x = (Window.Instance.WindowSize.Width - width) / 2 + xoffset;
                // Example: for a main window of 1920x1080 at (0,0) and a 960x540 child, x =
                // (1920-960)/2 = 480 and y = 1080-540-432 = 108. For 1080x1920, x = 60 and y =
                // 1920-540-768 = 612.
                y = Window.Instance.WindowSize.Height - height - (int)(0.4f * Window.Instance.WindowSize.Height) + yoffset;
                // A negative y would place the window above the top edge, so it is clamped to 0.
                if (y < 0)
                {
                    Debug(Core.Application.LogTag, "Setting position Y: " + y + " as 0");
                    y = 0;
                }
            }
            return new Position2D(x, y);
        }

        /// <summary>
        /// OnCustomWindowOrientationChanged event handler. Called when device rotated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomWindowOrientationChanged(object sender, WindowOrientationChangedEventArgs e)
        {
            // The size is recomputed from the main window first, so the position is calculated
            // from the newly applied size.
            customWindow.WindowSize = GetCustomWindowSize();
            customWindow.WindowPosition = GetCustomWindowPosition(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            UpdateViews();
        }

        /// <summary>
        /// OnCustomWindowResized event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomWindowResized(object sender, Window.ResizedEventArgs e)
        {
            Debug(Core.Application.LogTag, "Resized Event");
            UpdateViews();
        }

        private void CreateAlbumViewModel()
        {
            // Created once and kept for all later openings, so album state survives closing and
            // reopening the window.
            if (albumViewModel == null)
            {
                albumViewModel = new AlbumViewModel();
            }
        }

        private void UpdateCustomWindow()
        {
            if (customWindow == null)
                return;

            // All views are detached first so only the one chosen below is attached.
            ClearCustomWindowContent();
            // The detail view has priority once an album is selected. A null albumViewModel counts
            // as having no albums, which shows the no-albums view.
            if (isAlbumDetailView)
            {
                albumDetailView = CreateAlbumDetailView();
                customWindow.Add(albumDetailView);
            }
            else if (albumViewModel?.IsAlbumPresent ?? false)
            {
                albumView = CreateAlbumView();
                customWindow.Add(albumView);
            }
            else
            {
                if (noAlbumsView == null)
                {
                    // Created on first need and reused afterwards.
                    noAlbumsView = new NoAlbumsView(customWindow);
                }
                customWindow.Add(noAlbumsView);
            }
        }

        private void ClearCustomWindowContent()
        {
            if (customWindow == null)
                return;

            if (noAlbumsView != null)
            {
                customWindow.Remove(noAlbumsView);
            }

            if (albumView != null)
            {
                customWindow.Remove(albumView);
            }

            if (albumDetailView != null)
            {
                customWindow.Remove(albumDetailView);
            }
        }

        /// <summary>
        /// The event subscription and the command binding happen only on first creation, so
        /// repeated calls never subscribe OnAlbumSelected twice.
        /// </summary>
        private AlbumView CreateAlbumView()
        {
            if (albumView == null)
            {
                albumView = new AlbumView(customWindow);
                albumView.BindingContext = albumViewModel;
                albumViewModel.AlbumSelected += OnAlbumSelected;
                albumView.SetBinding(CollectionView.SelectionChangedCommandProperty, nameof(albumViewModel.SelectionChangedCommand));
            }
            return albumView;
        }

        /// <summary>
        /// The view is created once, but its binding context is reassigned on every call because a
        /// new detail view model is built for each selected album. nameof is resolved at compile
        /// time, so the view model may still be null when the binding is set.
        /// </summary>
        private AlbumDetailView CreateAlbumDetailView()
        {
            if (albumDetailView == null)
            {
                albumDetailView = new AlbumDetailView(customWindow);
                albumDetailView.SetBinding(CollectionView.SelectionChangedCommandProperty, nameof(albumDetailViewModel.SelectionChangedCommand));
            }
            albumDetailView.BindingContext = albumDetailViewModel;
            return albumDetailView;
        }

        private void OnWallpaperChanged(string url)
        {
            // The save button is shown only when the previewed url differs from the current home
            // screen wallpaper.
            if (url != SystemSettings.WallpaperHomeScreen)
            {
                wallpaperView?.SaveButton.Show();
            }
            else
            {
                wallpaperView?.SaveButton.Hide();
            }

            if (wallpaperView != null)
            {
                wallpaperView.ResourceUrl = url;
            }
        }

        /// <summary>
        /// Content for all albums are updated
        /// </summary>
        private void OnAlbumContentUpdated()
        {
            // Each existing model refreshes its data. The window content is then rebuilt, which
            // can switch between the album list and the no-albums view as albums appear or vanish.
            albumViewModel?.UpdateAlbumList();
            albumDetailViewModel?.UpdateImageList();
            wallpaperViewModel?.UpdateWallpapers();
            UpdateCustomWindow();
        }

        private void OnWindowVisibilityChanged(object sender, Window.VisibilityChangedEventArgs e)
        {
            Debug(Core.Application.LogTag, "Visibility changed: " + e.Visibility);

            // Does nothing before the border has been created or after it has been disposed.
            if (appCustomBorder == null || (appCustomBorder as CustomBorder).disposed)
                return;

            // The album window is lowered when the main window becomes hidden and raised when it
            // becomes visible again.
            if (e.Visibility == false)
            {
                customWindow?.Lower();
            }
            else
            {
                customWindow?.Raise();
            }
        }

        private void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Only platform theme changes are acted on. Other theme changes are ignored.
            if (e.IsPlatformThemeChanged)
            {
                Info(Core.Application.LogTag, "Theme Changed: " + e.ThemeId);
                UpdateTheme(e.PlatformThemeId);
            }
        }

        private void OnAlbumSelected(object sender, string albumId)
        {
            Debug(Core.Application.LogTag, "Selected album's id : " + albumId);
            // Setting this flag makes UpdateCustomWindow show the detail view instead of the list.
            isAlbumDetailView = true;
            albumView.SelectedItem = null; // This is required because albumView reused

            // This is recreated every time an album is selected
            albumDetailViewModel = new AlbumDetailViewModel(albumId);
            albumDetailViewModel.ImageSelected += OnImageSelected;
            albumDetailViewModel.BackButtonClicked += OnAlbumDetailViewBackClicked;
            UpdateCustomWindow();
        }

        private void OnImageSelected(object sender, ImageSelectedEventArgs e)
        {
            // Forwards the chosen image's paths, id and custom flag to the wallpaper view model.
            wallpaperViewModel.AddSelectedImage(e.Path, e.ThumbnailPath, e.Id, e.IsCustomImage);
        }

        private void OnAlbumDetailViewBackClicked()
        {
            // The selection is cleared and the flag reset before the view is disposed and both
            // references are nulled. UpdateCustomWindow then shows the album list, and the next
            // selection builds a fresh detail view.
            albumDetailView.SelectedItem = null;
            isAlbumDetailView = false;
            albumDetailView?.Dispose();
            albumDetailViewModel = null;
            albumDetailView = null;
            UpdateCustomWindow();
        }


        /// <summary>
        /// Each view that exists is sized to the album window's current size, whether or not it is
        /// attached.
        /// </summary>
        private void UpdateViews()
        {
            if (albumView != null)
            {
                albumView.Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            }
            if (noAlbumsView != null)
            {
                noAlbumsView.Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            }
            if (albumDetailView != null)
            {
                albumDetailView.Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            }
        }

        /// <summary>
        /// Loads a theme file and applies it. Null argument, IO and XAML parse failures are logged,
        /// and the current theme stays in effect.
        /// </summary>
        private void SetTheme(string path)
        {
            try
            {
                var theme = new Theme(path);
                ThemeManager.ApplyTheme(theme);
            }
            catch (ArgumentNullException ae)
            {
                Error(Core.Application.LogTag, "ArgumentNullException: " + ae.ParamName);
            }
            catch (IOException ie)
            {
                Error(Core.Application.LogTag, "IOException: " + ie.Message);
            }
            catch (XamlParseException xe)
            {
                Error(Core.Application.LogTag, "XamlParseException: " + xe.Message);
                // Line and position details are logged only when the exception carries XML info.
                if (xe.XmlInfo != null)
                {
                    Error(Core.Application.LogTag, "XamlParseException, LineNo." + xe.XmlInfo.LineNumber + " Pos: " + xe.XmlInfo.LinePosition + " HasInfo: " + xe.XmlInfo.HasLineInfo());
                }
            }
        }

        private void UpdateTheme(string platformThemeId)
        {
            if (platformThemeId == null)
            {
                Error(Core.Application.LogTag, "Platform theme id is null");
                return;
            }

            // Only these two platform theme ids switch the app theme. Any other id leaves the
            // theme unchanged.
            if (platformThemeId.Equals("org.tizen.default-light-theme"))
            {
                SetTheme(Resources.GetThemePath() + "light.xaml");
            }
            else if (platformThemeId.Equals("org.tizen.default-dark-theme"))
            {
                SetTheme(Resources.GetThemePath() + "dark.xaml");
            }
        }

        public void Dispose()
        {
            // Releases resources immediately and suppresses the finalizer, since its work is
            // already done.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Managed teardown runs only on explicit disposal. The finalizer path only logs.
            if (disposing)
            {
                wallpaperView?.Dispose();
                wallpaperView = null;
                albumView?.Dispose();
                albumView = null;
                noAlbumsView?.Dispose();
                noAlbumsView = null;
                albumDetailView?.Dispose();
                albumDetailView = null;
                if (customWindow != null)
                {
                    // The album window is detached from the main window before it is disposed.
                    customWindow.Unparent();
                    customWindow.Dispose();
                    customWindow = null;
                }

                appCustomBorder?.Dispose();
                appCustomBorder = null;
                // Handlers on ThemeManager, the main window and AlbumContent.Instance are removed
                // because they outlive this object and would otherwise keep calling into it.
                ThemeManager.ThemeChanged -= OnThemeChanged;
                Window.Instance.VisibilityChanged -= OnWindowVisibilityChanged;

                // View model handlers are removed before the references are dropped.
                if (wallpaperViewModel != null)
                {
                    wallpaperViewModel.FolderClicked -= OnFolderClicked;
                    wallpaperViewModel.WallpaperChanged -= OnWallpaperChanged;
                    wallpaperViewModel = null;
                }
                AlbumContent.Instance.AlbumContentUpdated -= OnAlbumContentUpdated;
                if (albumDetailViewModel != null)
                {
                    albumDetailViewModel.BackButtonClicked -= OnAlbumDetailViewBackClicked;
                    albumDetailViewModel.ImageSelected -= OnImageSelected;

                    albumDetailViewModel = null;
                }
                if (albumViewModel != null)
                {
                    (albumViewModel.AlbumListSource as ObservableCollection<AlbumDataModel>).Clear();
                    // The album list is emptied and released together with the selection command.
                    albumViewModel.AlbumListSource = null;
                    albumViewModel.SelectionChangedCommand = null;
                    albumViewModel.AlbumSelected -= OnAlbumSelected;
                    albumViewModel = null;
                }

                // Disconnects the shared album content source once this object's handler has been
                // removed.
                AlbumContent.Instance.Disconnect();
            }

            Tizen.Log.Debug(Core.Application.LogTag, "view Manager disposed");
        }

        /// <summary>
        /// The finalizer calls Dispose(false), which skips all managed cleanup.
        /// </summary>
        ~ViewManager()
        {
            Dispose(false);
        }
    }
}
