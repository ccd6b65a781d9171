using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;


namespace SettingWallpaper.Views
{
    /// <summary>
    /// View to show if no albums are available. 
    /// </summary>
    class NoAlbumsView : View
    {
        // Holds the albums title label.
        private TextLabel albumTitle;

        // Holds the no albums label.
        private TextLabel noAlbums;

        /// <summary>
        /// This method initializes the objects and layouts the UI.
        /// </summary>
        /// <param name="customWindow"> window size</param>
        public NoAlbumsView(Window customWindow)
        {
            // Unlike AlbumView, the name here is a fixed string rather than the type name.
            Name = "NoAlbums view";
            StyleName = "AlbumBackground";
            CornerRadius = AppCommon.viewCornerRadius;
            Padding = AppCommon.viewPadding;
            // Sized once from the window at construction, the same way AlbumView is, so both fill
            // the same area.
            Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            //NoAlbumsView Layout
            Layout = new RelativeLayout();

            // Shows the same header text as CustomAlbumTitle, so the screen keeps its titled
            // layout when no albums exist.
            albumTitle = new TextLabel
            {
                StyleName = "ItemText",
                Text = MainPage.gadgetResourceManager.GetString("IDS_ALBUMS_TEXT"),
                PixelSize = 24.SpToPx(),
                BackgroundColor = Color.Transparent
            };

            Add(albumTitle);
            // Start alignment on both axes pins the title to the top-left inside the view's
            // padding.
            RelativeLayout.SetHorizontalAlignment(albumTitle, RelativeLayout.Alignment.Start);
            RelativeLayout.SetVerticalAlignment(albumTitle, RelativeLayout.Alignment.Start);

            // No Transparent background is set here, unlike the title, so its background comes
            // from the ItemText style.
            noAlbums = new TextLabel
            {
                StyleName = "ItemText",
                Text = MainPage.gadgetResourceManager.GetString("IDS_NO_ALBUMS_TEXT"),
                PixelSize = 24.SpToPx(),
                HorizontalAlignment = HorizontalAlignment.Center
            };
            Add(noAlbums);
            // Centred on both axes, the message sits in the middle of the view independent of the
            // title's position.
            RelativeLayout.SetVerticalAlignment(noAlbums, RelativeLayout.Alignment.Center);
            RelativeLayout.SetHorizontalAlignment(noAlbums, RelativeLayout.Alignment.Center);
        }

        /// <summary>
        /// This method disposes the memory used by the various objects in this layout.
        /// </summary>
        /// <returns>void</returns>
        protected override void Dispose(DisposeTypes type)
        {
            // Logs before the guard, so a second Dispose call still logs with Disposed true.
            Tizen.Log.Info("SettingWallpaper", "NoAlbumsView disposed: " + Disposed.ToString());
            //Check whether the Dispose method is already called or not.
            if (Disposed)
            {
                return;
            }

            // Only explicit disposal releases the two labels; implicit disposal passes straight to
            // the base class.
            if (type == DisposeTypes.Explicit)
            {
                // Dispose the managed objects.
                albumTitle?.Dispose();
                albumTitle = null;
                noAlbums?.Dispose();
                noAlbums = null;
            }
            base.Dispose(type);
        }
    }
}
