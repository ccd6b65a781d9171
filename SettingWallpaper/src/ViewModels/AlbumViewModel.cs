/*
 * Backs the album list screen. It builds the album collection, records whether any album exists,
 * and turns a grid selection into an AlbumSelected event carrying the chosen album's id.
 * UpdateAlbumList runs in the constructor and can be rerun to rebuild the list; each run replaces
 * AlbumListSource, which notifies bound views.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Tizen;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen.System;
using SettingWallpaper.Common;
using SettingWallpaper.Models;

namespace SettingWallpaper.ViewModels
{
    internal class AlbumViewModel : PropertyNotifier
    {
        /// <summary>
        /// Set by UpdateAlbumList: false when the rebuilt collection is empty, true otherwise. It
        /// is a plain field, so its changes are not announced to bindings.
        /// </summary>
        public bool IsAlbumPresent;

        private IEnumerable albumListSource;
        private ICommand selectionChangedCommand;

        public event EventHandler<string> AlbumSelected;

        public AlbumViewModel()
        {
            UpdateAlbumList();
            SelectionChangedCommand = new Command(OnFolderSelect);
        }

        /// <summary>
        /// Returns album info list to display
        /// </summary>
        public IEnumerable AlbumListSource
        {
            get => albumListSource;
            set => SetProperty(ref albumListSource, value, "AlbumListSource");
        }

        public ICommand SelectionChangedCommand
        {
            get => selectionChangedCommand;
            set => SetProperty(ref selectionChangedCommand, value, "SelectionChangedCommand");
        }

        /// <summary>
        /// Handles the event when a new folder is selected
        /// </summary>
        public void OnFolderSelect(object parameter)
        {
            if (parameter is SelectionChangedEventArgs eventArgs)
            {
                // Only the first selected item counts; an empty selection or an item of another
                // type raises nothing.
                if (eventArgs.CurrentSelection.Count != 0 && eventArgs.CurrentSelection[0] is AlbumDataModel selectedFolder)
                {
                    AlbumSelected?.Invoke(this, selectedFolder.AlbumId);
                }
            }
        }

        /// <summary>
        /// Updates AlbumListSource
        /// </summary>
        public void UpdateAlbumList()
        {
            (AlbumListSource as AlbumInfoViewModel)?.Clear();
            AlbumListSource = new AlbumInfoViewModel();
            // The count is read back from the collection just assigned. With three folders the
            // count is 3, and IsAlbumPresent becomes true.
            int albumCount = ((AlbumInfoViewModel)AlbumListSource).Count;
            Log.Debug("SettingWallpaper", "album count: " + albumCount.ToString());
            
            if (albumCount == 0)
            {
                IsAlbumPresent = false;
            }
            else
            {
                IsAlbumPresent = true;
            }
        }
    }
}
