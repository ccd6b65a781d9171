// Stand-in for the media database: instead of the platform's indexed database, each query reads the
// device folder's media/ folder. Every folder in it that holds media files is a media folder (an
// album), every file with a known image, audio or video extension a media item, whose id is made
// from its path; an image stands for its own thumbnail. The media/ folder changing (a file added,
// removed or rewritten, by this program or another) raises FolderUpdated and MediaInfoUpdated on
// the main loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Tizen.Content.MediaContent
{
    public class MediaDatabase : IDisposable
    {
        private static bool watching;
        private static Dictionary<string, DateTime> known = new Dictionary<string, DateTime>();
        private bool connected;

        static MediaDatabase()
        {
            HostLoop.OnReset(() =>
            {
                MediaInfoUpdated = null;
                FolderUpdated = null;
                watching = false;
                known.Clear();
            });
        }

        public static event EventHandler<MediaInfoUpdatedEventArgs> MediaInfoUpdated;
        public static event EventHandler<FolderUpdatedEventArgs> FolderUpdated;

        public void Connect()
        {
            if (connected)
            {
                throw new InvalidOperationException("The database is already connected.");
            }
            connected = true;
            if (!watching)
            {
                watching = true;
                known = MediaFiles();
                DeviceFolder.Watch("media", OnMediaFolderChanged);
            }
        }

        public void Disconnect()
        {
            if (!connected)
            {
                throw new InvalidOperationException("The database is not connected.");
            }
            connected = false;
        }

        public void Dispose()
        {
            connected = false;
        }

        internal void CheckConnected()
        {
            if (!connected)
            {
                throw new InvalidOperationException("The database is not connected.");
            }
        }

        /// <summary>Every media file under media/ with its last write time.</summary>
        internal static Dictionary<string, DateTime> MediaFiles()
        {
            string root = DeviceFolder.File("media");
            if (!Directory.Exists(root))
            {
                return new Dictionary<string, DateTime>();
            }
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories).Where(f => TypeOf(f).HasValue)
                .ToDictionary(f => f, f => File.GetLastWriteTimeUtc(f));
        }

        internal static MediaType? TypeOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": case ".png": case ".gif": case ".bmp": case ".webp":
                    return MediaType.Image;
                case ".mp3": case ".m4a": case ".aac": case ".ogg": case ".wav": case ".flac": case ".amr":
                    return MediaType.Music;
                case ".mp4": case ".3gp": case ".mkv": case ".avi": case ".webm":
                    return MediaType.Video;
                default:
                    return null;
            }
        }

        /// <summary>An id made from the path, the same for every query.</summary>
        internal static string IdOf(string path)
        {
            string relative = Path.GetRelativePath(DeviceFolder.File("media"), path);
            return new Guid(MD5.HashData(Encoding.UTF8.GetBytes(relative))).ToString();
        }

        private static void OnMediaFolderChanged()
        {
            var now = MediaFiles();
            var before = known;
            known = now;
            var foldersBefore = before.Keys.Select(Path.GetDirectoryName).Distinct().ToList();
            var foldersNow = now.Keys.Select(Path.GetDirectoryName).Distinct().ToList();
            foreach (string folder in foldersNow.Except(foldersBefore))
            {
                RaiseFolder(OperationType.Insert, folder);
            }
            foreach (string file in now.Keys.Where(f => !before.ContainsKey(f)))
            {
                RaiseMedia(OperationType.Insert, file);
            }
            foreach (string file in now.Keys.Where(f => before.TryGetValue(f, out DateTime time) && time != now[f]))
            {
                RaiseMedia(OperationType.Update, file);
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

        private static void RaiseFolder(OperationType operation, string folder)
        {
            var e = new FolderUpdatedEventArgs(operation, IdOf(folder), folder);
            HostLoop.Post(() => FolderUpdated?.Invoke(null, e));
        }

        private static void RaiseMedia(OperationType operation, string file)
        {
            var e = new MediaInfoUpdatedEventArgs(operation, IdOf(file), file, TypeOf(file).Value);
            HostLoop.Post(() => MediaInfoUpdated?.Invoke(null, e));
        }
    }

    /// <summary>Queries on the media folders.</summary>
    public class FolderCommand
    {
        private readonly MediaDatabase database;

        public FolderCommand(MediaDatabase database)
        {
            this.database = database ?? throw new ArgumentNullException(nameof(database));
        }

        /// <summary>The folders that hold media, by path.</summary>
        public MediaDataReader<Folder> Select()
        {
            database.CheckConnected();
            return new MediaDataReader<Folder>(Folders());
        }

        /// <summary>The media of the folder, by path; none for an unknown folder.</summary>
        public MediaDataReader<MediaInfo> SelectMedia(string folderId)
        {
            database.CheckConnected();
            var folder = Folders().FirstOrDefault(f => f.Id == folderId);
            var media = folder == null ? new List<MediaInfo>() : MediaDatabase.MediaFiles().Keys
                .Where(f => Path.GetDirectoryName(f) == folder.Path).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new MediaInfo(MediaDatabase.IdOf(f), f, MediaDatabase.TypeOf(f).Value)).ToList();
            return new MediaDataReader<MediaInfo>(media);
        }

        /// <summary>The folder, or null when there is none with the id.</summary>
        public Folder SelectFolder(string folderId)
        {
            database.CheckConnected();
            return Folders().FirstOrDefault(f => f.Id == folderId);
        }

        private static List<Folder> Folders()
        {
            return MediaDatabase.MediaFiles().Keys.Select(Path.GetDirectoryName).Distinct().OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => new Folder(MediaDatabase.IdOf(d), d)).ToList();
        }
    }

    /// <summary>Reads the records of a query one by one.</summary>
    public class MediaDataReader<TRecord> : IDisposable
    {
        private readonly List<TRecord> records;
        private int index = -1;

        internal MediaDataReader(List<TRecord> records)
        {
            this.records = records;
        }

        public TRecord Current => index >= 0 && index < records.Count ? records[index] : default;

        public bool Read() => ++index < records.Count;

        public void Dispose()
        {
        }
    }

    public class Folder
    {
        internal Folder(string id, string path)
        {
            Id = id;
            Path = path;
            Name = global::System.IO.Path.GetFileName(path);
        }

        public string Id { get; }

        public string Path { get; }

        public string Name { get; }
    }

    public class MediaInfo
    {
        internal MediaInfo(string id, string path, MediaType type)
        {
            Id = id;
            Path = path;
            MediaType = type;
            ThumbnailPath = type == MediaType.Image ? path : null;
        }

        public string Id { get; }

        public string Path { get; }

        public MediaType MediaType { get; }

        public string ThumbnailPath { get; }
    }

    public enum MediaType
    {
        Image,
        Video,
        Sound,
        Music,
        Other,
    }

    public enum OperationType
    {
        Insert,
        Delete,
        Update,
    }

    public class FolderUpdatedEventArgs : EventArgs
    {
        internal FolderUpdatedEventArgs(OperationType operationType, string id, string path)
        {
            OperationType = operationType;
            Id = id;
            Path = path;
        }

        public OperationType OperationType { get; }

        public string Id { get; }

        public string Path { get; }
    }

    public class MediaInfoUpdatedEventArgs : EventArgs
    {
        internal MediaInfoUpdatedEventArgs(OperationType operationType, string id, string path, MediaType mediaType)
        {
            OperationType = operationType;
            Id = id;
            Path = path;
            MediaType = mediaType;
        }

        public OperationType OperationType { get; }

        public string Id { get; }

        public string Path { get; }

        public MediaType MediaType { get; }
    }
}
