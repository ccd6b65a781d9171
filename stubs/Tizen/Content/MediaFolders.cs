// Stand-in for the media database's folders and its update events: a folder is a folder of the
// device folder's media/ that holds media items (MediaContent.cs), its id its path relative to
// media/. Instead of the media scanner's notices, a change of the media/ folder (a file added,
// removed or rewritten, by this program or another) raises FolderUpdated and MediaInfoUpdated on
// the main loop. Nothing is held open, so disconnecting releases nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using IOPath = System.IO.Path;

namespace Tizen.Content.MediaContent
{
    public partial class MediaDatabase : IDisposable
    {
        private static EventHandler<MediaInfoUpdatedEventArgs> mediaInfoUpdated;
        private static EventHandler<FolderUpdatedEventArgs> folderUpdated;
        private static Dictionary<string, DateTime> known;

        static MediaDatabase()
        {
            HostLoop.OnReset(() =>
            {
                mediaInfoUpdated = null;
                folderUpdated = null;
                known = null;
            });
        }

        public static event EventHandler<MediaInfoUpdatedEventArgs> MediaInfoUpdated
        {
            add
            {
                Watch();
                mediaInfoUpdated += value;
            }
            remove => mediaInfoUpdated -= value;
        }

        public static event EventHandler<FolderUpdatedEventArgs> FolderUpdated
        {
            add
            {
                Watch();
                folderUpdated += value;
            }
            remove => folderUpdated -= value;
        }

        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }

        private static Dictionary<string, DateTime> Snapshot() => MediaStore.Items().ToDictionary(m => m.Path, m => global::System.IO.File.GetLastWriteTimeUtc(m.Path));

        private static void Watch()
        {
            if (known == null)
            {
                known = Snapshot();
                DeviceFolder.Watch("media", OnMediaFolderChanged);
            }
        }

        private static void OnMediaFolderChanged()
        {
            var before = known;
            var now = known = Snapshot();
            var foldersBefore = before.Keys.Select(IOPath.GetDirectoryName).Distinct().ToList();
            var foldersNow = now.Keys.Select(IOPath.GetDirectoryName).Distinct().ToList();
            foreach (string folder in foldersNow.Except(foldersBefore))
            {
                RaiseFolder(OperationType.Insert, folder);
            }
            foreach (string file in now.Keys.Where(f => !before.ContainsKey(f) || before[f] != now[f]))
            {
                RaiseMedia(before.ContainsKey(file) ? OperationType.Update : OperationType.Insert, file);
            }
            foreach (string file in before.Keys.Where(f => !now.ContainsKey(f)))
            {
                RaiseMedia(OperationType.Delete, file);
            }
            foreach (string folder in foldersBefore.Except(foldersNow))
            {
                RaiseFolder(OperationType.Delete, folder);
            }
        }

        internal static string IdOf(string path) => IOPath.GetRelativePath(DeviceFolder.File("media"), path).Replace('\\', '/');

        private static void RaiseFolder(OperationType operation, string folder)
        {
            var e = new FolderUpdatedEventArgs(operation);
            HostLoop.Post(() => folderUpdated?.Invoke(null, e));
        }

        private static void RaiseMedia(OperationType operation, string file)
        {
            var e = new MediaInfoUpdatedEventArgs(operation);
            HostLoop.Post(() => mediaInfoUpdated?.Invoke(null, e));
        }
    }

    /// <summary>Queries on the media folders.</summary>
    public class FolderCommand
    {
        public FolderCommand(MediaDatabase database)
        {
        }

        /// <summary>The folders that hold media, by path.</summary>
        public MediaDataReader<Folder> Select() => new MediaDataReader<Folder>(Folders());

        /// <summary>The media of the folder, by path; none for an unknown folder.</summary>
        public MediaDataReader<MediaInfo> SelectMedia(string folderId)
        {
            var folder = SelectFolder(folderId);
            return new MediaDataReader<MediaInfo>(MediaStore.Items().Where(m => folder != null && IOPath.GetDirectoryName(m.Path) == folder.Path));
        }

        /// <summary>The folder, or null when there is none with the id.</summary>
        public Folder SelectFolder(string folderId) => Folders().FirstOrDefault(f => f.Id == folderId);

        private static List<Folder> Folders()
        {
            return MediaStore.Items().Select(m => IOPath.GetDirectoryName(m.Path)).Distinct().OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => new Folder(MediaDatabase.IdOf(d), d)).ToList();
        }
    }

    public class Folder
    {
        internal Folder(string id, string path)
        {
            Id = id;
            Path = path;
            Name = IOPath.GetFileName(path);
        }

        public string Id { get; }

        public string Path { get; }

        public string Name { get; }
    }

    public enum OperationType
    {
        Insert,
        Delete,
        Update,
    }

    public class FolderUpdatedEventArgs : EventArgs
    {
        internal FolderUpdatedEventArgs(OperationType operationType)
        {
            OperationType = operationType;
        }

        public OperationType OperationType { get; }
    }

    public class MediaInfoUpdatedEventArgs : EventArgs
    {
        internal MediaInfoUpdatedEventArgs(OperationType operationType)
        {
            OperationType = operationType;
        }

        public OperationType OperationType { get; }
    }
}
