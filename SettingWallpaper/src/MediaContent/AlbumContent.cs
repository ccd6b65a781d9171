using System;
using Tizen.Content.MediaContent;

namespace SettingWallpaper.MediaContent
{
    /// <summary>
    /// The page's connection to the media database. It tells when a folder or an image changes.
    /// After Disconnect, the next use of Instance connects again.
    /// </summary>
    internal class AlbumContent
    {
        private static AlbumContent instance;

        public static AlbumContent Instance => instance ??= new AlbumContent();

        /// <summary>
        /// Raised when the media database's folders or media change
        /// </summary>
        public event Action AlbumContentUpdated;

        public MediaDatabase Database { get; private set; }

        private AlbumContent()
        {
            Database = new MediaDatabase();
            Database.Connect();
            MediaDatabase.FolderUpdated += OnFolderUpdated;
            MediaDatabase.MediaInfoUpdated += OnMediaInfoUpdated;
        }

        private void OnFolderUpdated(object sender, FolderUpdatedEventArgs e)
        {
            Tizen.Log.Debug(Core.Application.LogTag, "Folder updated: " + e.OperationType);
            AlbumContentUpdated?.Invoke();
        }

        private void OnMediaInfoUpdated(object sender, MediaInfoUpdatedEventArgs e)
        {
            Tizen.Log.Debug(Core.Application.LogTag, "Media updated: " + e.OperationType);
            AlbumContentUpdated?.Invoke();
        }

        public void Disconnect()
        {
            MediaDatabase.FolderUpdated -= OnFolderUpdated;
            MediaDatabase.MediaInfoUpdated -= OnMediaInfoUpdated;
            Database.Disconnect();
            Database.Dispose();
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}
