/*
 * Builds one cell of the album list: a fixed-size padded tile in the album background style, with
 * a centered transparent label that is created without text.
 */
using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// An album in the album list: its name.
    /// </summary>
    class AlbumItemLayout : RecyclerViewItem
    {
        /// <summary>
        /// The label that shows the album's name.
        /// </summary>
        public TextLabel AlbumLabel { get; private set; }

        public AlbumItemLayout()
        {
            StyleName = "AlbumBackground";
            WidthSpecification = AppCommon.imageItemWidth;
            HeightSpecification = AppCommon.imageItemHeight;
            Padding = AppCommon.itemPadding;

            // The 20 sp text size is turned into pixels for the display's density.
            AlbumLabel = new TextLabel
            {
                StyleName = "ItemText",
                PixelSize = 20.SpToPx(),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                BackgroundColor = Color.Transparent
            };
            Add(AlbumLabel);
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // Only an explicit dispose releases the label and clears the binding context, and the
            // Disposed check makes a second call do nothing.
            if (type == DisposeTypes.Explicit)
            {
                AlbumLabel?.Dispose();
                AlbumLabel = null;
                BindingContext = null;
            }
            base.Dispose(type);
        }
    }
}
