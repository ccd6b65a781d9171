using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// View to show the images of the selected album, under a title with a back button.
    /// </summary>
    class AlbumDetailView : CollectionView
    {
        // Holds the title with the back button and the album name
        private CustomTitleItem titleItem;

        /// <summary>
        /// This method initializes the objects and layouts the UI.
        /// </summary>
        /// <param name="customWindow"> window size</param>
        public AlbumDetailView(Window customWindow)
        {
            Name = nameof(AlbumDetailView);
            StyleName = "AlbumBackground";
            ThemeChangeSensitive = true;
            CornerRadius = AppCommon.viewCornerRadius;
            Padding = AppCommon.viewPadding;
            Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            ItemsLayouter = new GridLayouter();
            ScrollingDirection = ScrollableBase.Direction.Vertical;
            SelectionMode = ItemSelectionMode.Single;

            titleItem = new CustomTitleItem();
            Header = titleItem;
            ItemTemplate = new DataTemplate(() =>
            {
                ImageItemLayout itemLayout = new ImageItemLayout();
                itemLayout.Thumbnail.SetBinding(ImageView.ResourceUrlProperty, "ThumbnailUrl");
                return itemLayout;
            });
            this.SetBinding(ItemsSourceProperty, "ImageListSource");
        }

        /// <summary>
        /// This method disposes the memory used by the various objects in this layout.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                titleItem?.Dispose();
                titleItem = null;
                BindingContext = null;
            }
            base.Dispose(type);
        }
    }
}
