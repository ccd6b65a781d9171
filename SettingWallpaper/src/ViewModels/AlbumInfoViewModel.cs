/*
 * Fills an observable collection once, at construction, with one AlbumDataModel per folder in
 * AlbumDataProvider.AlbumList, taking each folder's name and id. An empty folder list yields an
 * empty collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tizen.Content.MediaContent;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen.System;
using SettingWallpaper.Common;
using SettingWallpaper.Models;

namespace SettingWallpaper.ViewModels
{
    internal class AlbumInfoViewModel : ObservableCollection<AlbumDataModel>
    {
        public AlbumInfoViewModel()
        {
            CreateData();
        }

        private void CreateData()
        {
            foreach (Folder folder in AlbumDataProvider.AlbumList)
            {
                Add(new AlbumDataModel(folder.Name, folder.Id));
            }
        }
    }
}
