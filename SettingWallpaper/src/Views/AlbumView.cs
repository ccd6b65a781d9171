using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;
using System;

namespace SettingWallpaper.Views
{

    /// <summary>
    /// View to show the list of albums in the device. 
    /// </summary>
    class AlbumView : CollectionView
    {
        // Holds the Album layout
        private CustomAlbumTitle albumTitleItem;

        /// <summary>
        /// This method initializes the objects and layouts the UI.
        /// </summary>
        /// <param name="customWindow"> window size</param>
        public AlbumView(Window customWindow)
        {
            // Name is taken from nameof so that renaming the class keeps the view name in step
            // with the type.
            Name = nameof(AlbumView);
            StyleName = "AlbumBackground";
            ThemeChangeSensitive = true;
            CornerRadius = AppCommon.viewCornerRadius;
            Padding = AppCommon.viewPadding;
            // The view is sized once from the window at construction; a later window resize does
            // not change it here.
            Size2D = new Size2D(customWindow.WindowSize.Width, customWindow.WindowSize.Height);
            ItemsLayouter = new GridLayouter();
            ScrollingDirection = ScrollableBase.Direction.Vertical;
            SelectionMode = ItemSelectionMode.Single;

            albumTitleItem = new CustomAlbumTitle();
            //Setting the Album Title as header
            Header = albumTitleItem;
            // The template must be set before ItemsSource is bound so items created from the album
            // list use the album layout.
            UpdateItemTemplate();
            // bind the albums data source
            this.SetBinding(ItemsSourceProperty, "AlbumListSource");
        }


        /// <summary>
        /// This method updates the item template of the RecyclerView.
        /// </summary>
        /// <returns>void</returns>
        public void UpdateItemTemplate()
        {
            // Each call replaces the template, and every item the collection creates gets a new
            // AlbumItemLayout whose label follows the item's AlbumName.
            ItemTemplate = new DataTemplate(() =>
            {
                AlbumItemLayout itemLayout = new AlbumItemLayout();
                itemLayout.AlbumLabel.SetBinding(TextLabel.TextProperty, "AlbumName");
                return itemLayout;
            });
        }

        /// <summary>
        /// This method disposes the memory used by the various objects in this layout.
        /// </summary>
        /// <returns>void</returns>
        protected override void Dispose(DisposeTypes type)
        {
            // The log runs before the guard, so a repeated Dispose still writes a line, showing
            // Disposed as true.
            Tizen.Log.Info("SettingWallpaper", "Album View disposed: " + Disposed.ToString());
            //Check whether the Dispose method is already called or not.
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                // Dispose the managed objects.
                albumTitleItem?.Dispose();
                albumTitleItem = null;
                // Clearing the binding context drops the reference to the page's data source, so
                // the album list no longer holds the view alive.
                BindingContext = null;
            }
            // The base dispose must run last and on every path past the guard, including
            // finalizer-driven (implicit) disposal, which skips the managed cleanup above.
            base.Dispose(type);
        }
    }
}
