using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using System;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// This is an imageview inside a recyclerview item, which displays the thumbnail of the images.
    /// </summary> 
    class ImageItemLayout : RecyclerViewItem
    {
        /// <summary>
        /// Get and set the imageview that displays thumbnail of the image. 
        /// </summary>
        /// <value>
        /// ImageView Object.
        /// </value>
        public ImageView Thumbnail { get; internal set; }

        /// <summary>
        /// This initialization is called when a recycler view item is created 
        /// through data template in Collection View.
        /// </summary>
        public ImageItemLayout()
        {
            // Shares its style with AlbumView so the thumbnail cell background matches the view
            // behind it.
            StyleName = "AlbumBackground";
            WidthSpecification = AppCommon.imageItemWidth;
            HeightSpecification = AppCommon.imageItemHeight;
            Padding = AppCommon.itemPadding;

            // Album Thumbnail
            Thumbnail = new ImageView
            {
                Size2D = AppCommon.thumbnailSize,
                CornerRadius = AppCommon.itemCornerRadius
            };
            Add(Thumbnail);

            // The current theme is applied once at construction, because ThemeChanged only fires
            // on later changes.
            UpdateTheme(ThemeManager.PlatformThemeId);
            // ThemeManager.ThemeChanged is static, so this subscription keeps the item reachable
            // until Dispose removes it.
            ThemeManager.ThemeChanged += OnThemeUpdated;
        }

        /// <summary>
        /// This event handler is used when theme is updated.
        /// </summary>
        /// <returns>void</returns>
        private void OnThemeUpdated(object sender, ThemeChangedEventArgs e)
        {
            // Changes that are not platform-level are ignored; only a platform theme switch moves
            // the shadow.
            if (e.IsPlatformThemeChanged)
            {
                UpdateTheme(e.PlatformThemeId);
            }
        }

        /// <summary>
        /// This method updates the boxShadow effect based on the theme.
        /// </summary>
        /// <returns>void</returns>
        private void UpdateTheme(string currentPlatformThemeId)
        {
            //Light Theme
            if (currentPlatformThemeId.Equals("org.tizen.default-light-theme"))
            {
                // Only the light and dark platform themes are matched; any other theme id leaves
                // the shadow as it was.
                Thumbnail.BoxShadow = AppCommon.itemLightBoxShadow;
            }
            //Dark Theme
            else if (currentPlatformThemeId.Equals("org.tizen.default-dark-theme"))
            {
                Thumbnail.BoxShadow = AppCommon.itemDarkBoxShadow;
            }
        }

        /// <summary>
        /// This method disposes the memory used by the various objects in this layout.
        /// </summary>
        /// <returns>void</returns>
        protected override void Dispose(DisposeTypes type)
        {
            // Logs before the guard, so a repeated Dispose is still recorded with Disposed true.
            Tizen.Log.Info("SettingWallpaper", "ImageItemLayout disposed: " + Disposed.ToString());
            //Check whether the Dispose method is already called or not.
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                // Unsubscribing has to happen before the thumbnail is disposed, so a theme change
                // arriving mid-dispose cannot reach a disposed thumbnail.
                ThemeManager.ThemeChanged -= OnThemeUpdated;
                // Dispose the managed objects and unhook the event handler. 
                Thumbnail?.Dispose();
                Thumbnail = null;
                BindingContext = null;
            }
            base.Dispose(type);
        }
    }
}
