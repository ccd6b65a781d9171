/*
 * Backs an album's image grid. It holds the album id, rebuilds the image collection and album name
 * from AlbumDataProvider, and exposes bindable commands for grid selection and the back button. A
 * selected image raises ImageSelected with its URL, id, thumbnail URL and custom flag, and the
 * back command raises BackButtonClicked. UpdateImageList runs once in the constructor and can be
 * called again to reload the same album.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using SettingWallpaper.Models;
using SettingWallpaper.Common;

namespace SettingWallpaper.ViewModels
{
    internal class AlbumDetailViewModel : PropertyNotifier
    {
        private string albumId;

        private string albumName;
        private IEnumerable imageListSource;
        private ICommand selectionChangedCommand;
        private ICommand backButtonCommand;

        public event EventHandler<ImageSelectedEventArgs> ImageSelected;
        public event Action BackButtonClicked;

        public AlbumDetailViewModel(string albumId)
        {
            this.albumId = albumId;
            UpdateImageList();
            SelectionChangedCommand = new Command(OnImageSelect);
            // The back command is stored through the field, so no change notification is raised
            // for it, unlike SelectionChangedCommand above.
            backButtonCommand = new Command(OnBackClicked);
        }

        /// <summary>
        /// Updates image list for new album
        /// </summary>
        public void UpdateImageList()
        {
            (ImageListSource as AlbumDetailInfoViewModel)?.Clear();
            // The old collection is emptied before it is replaced. Assigning the property notifies
            // bound views of the new source, and the new collection loads its images in its own
            // constructor.
            ImageListSource = new AlbumDetailInfoViewModel(albumId);
            // The name is fetched again on every refresh, so a renamed album shows its current
            // name.
            AlbumName = AlbumDataProvider.GetAlbumName(albumId);
        }

        public string AlbumName
        {
            get => albumName;
            set => SetProperty(ref albumName, value, "AlbumName");
        }

        public IEnumerable ImageListSource
        {
            get => imageListSource;
            set => SetProperty(ref imageListSource, value, "ImageListSource");
        }

        public ICommand SelectionChangedCommand
        {
            get => selectionChangedCommand;
            set => SetProperty(ref selectionChangedCommand, value, "SelectionChangedCommand");
        }

        public ICommand BackButtonCommand
        {
            get => backButtonCommand;
            set => SetProperty(ref backButtonCommand, value, "BackButtonCommand");
        }

        /// <summary>
        /// Invokes ImageSelected event if any image is selected
        /// </summary>
        private void OnImageSelect(object parameter)
        {
            if (parameter is SelectionChangedEventArgs eventArgs)
            {
                // Only the first selected item is reported. An empty selection, or a first item
                // that is not an ImageDataModel, raises nothing, so clearing the grid's selection
                // does not fire ImageSelected.
                if (eventArgs.CurrentSelection.Count != 0 && eventArgs.CurrentSelection[0] is ImageDataModel selectedImage)
                {
                    // Invoke ImageSelected Event if any image is selected
                    ImageSelected?.Invoke(this, new ImageSelectedEventArgs(selectedImage.ImageUrl, selectedImage.Id, selectedImage.ThumbnailUrl, selectedImage.IsCustomImage));
                }
                
            }
        }

        private void OnBackClicked()
        {
            BackButtonClicked?.Invoke();
        }
    }
}
