using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// This is Album title to display "Album" in Album list view.
    /// </summary>
    class CustomAlbumTitle : RecyclerViewItem
    {
        /// <summary>
        /// Kept as a field so Dispose can release the label this header creates.
        /// </summary>
        private TextLabel albumTitle;

        public CustomAlbumTitle()
        {
            // initializes the objects and layouts the UI.
            WidthSpecification = LayoutParamPolicies.MatchParent;
            // Shares its height constant with CustomTitleItem, so the album grid header and the
            // opened-album title bar have the same height.
            HeightSpecification = AppCommon.customItemHeight;
            BackgroundColor = Color.Transparent;
            Padding = AppCommon.customAlbumTitlePadding;
            Margin = AppCommon.titleMargin;
            ThemeChangeSensitive = true;

            // CustomTitleItem Layout
            Layout = new RelativeLayout();

            albumTitle = new TextLabel
            {
                StyleName = "ItemText",
                Text = MainPage.gadgetResourceManager.GetString("IDS_ALBUMS_TEXT"),
                HorizontalAlignment = HorizontalAlignment.Begin,
                PixelSize = 24.SpToPx(),
                BackgroundColor = Color.Transparent
            };
            // The label has to be added to this item before the RelativeLayout alignment is set,
            // which places it in this item's layout.
            Add(albumTitle);
            RelativeLayout.SetVerticalAlignment(albumTitle, RelativeLayout.Alignment.Center);
        }

        /// <summary>
        /// This method disposes the memory used by the various objects in this layout.
        /// </summary>
        /// <returns>void</returns>
        protected override void Dispose(DisposeTypes type)
        {
            // Logs before the guard, so a second Dispose call is still recorded, with Disposed
            // true.
            Tizen.Log.Info("SettingWallpaper", "customAlbumTitle disposed: " + Disposed.ToString());
            //Check whether the Dispose method is already called or not.
            if (Disposed)
            {
                return;
            }

            // Only explicit disposal touches child views; implicit disposal leaves them to the
            // base class.
            if (type == DisposeTypes.Explicit)
            {
                // Dispose the managed objects.
                albumTitle?.Dispose();
                albumTitle = null;
                BindingContext = null;
            }
            base.Dispose(type);
        }
    }
}
