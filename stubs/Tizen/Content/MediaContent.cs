// Stand-in for the platform's media database. Instead of a database that a media scanner fills, it
// reads the device folder's media/ folder each time it is asked: each image, audio or video file
// under it is a media item whose id is its path relative to media/ and whose type comes from its
// extension; an image is its own thumbnail. (Folders and update events: MediaFolders.cs.)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IOPath = System.IO.Path;

namespace Tizen.Content.MediaContent
{
    public enum MediaType
    {
        Image = 0,
        Video = 1,
        Sound = 2,
        Music = 3,
        Other = 4,
    }

    /// <summary>A connection to the media database.</summary>
    public partial class MediaDatabase
    {
        public void Connect()
        {
        }
    }

    public class MediaInfo
    {
        internal MediaInfo(string id, string path, MediaType type, string thumbnailPath)
        {
            Id = id;
            Path = path;
            MediaType = type;
            ThumbnailPath = thumbnailPath;
        }

        public string Id { get; }
        public string Path { get; }
        public MediaType MediaType { get; }
        public string ThumbnailPath { get; }
    }

    /// <summary>Rows of a query, read one by one.</summary>
    public class MediaDataReader<TRecord> : IDisposable
    {
        private readonly IEnumerator<TRecord> rows;

        internal MediaDataReader(IEnumerable<TRecord> rows)
        {
            this.rows = rows.ToList().GetEnumerator();
        }

        public TRecord Current => rows.Current;

        public bool Read() => rows.MoveNext();

        public void Dispose() => rows.Dispose();
    }

    public class MediaInfoCommand
    {
        public MediaInfoCommand(MediaDatabase database)
        {
        }

        /// <summary>Every media item, by path.</summary>
        public MediaDataReader<MediaInfo> SelectMedia()
        {
            string root = DeviceFolder.File("media");
            var items = new List<MediaInfo>();
            if (!Directory.Exists(root))
            {
                return new MediaDataReader<MediaInfo>(items);
            }
            foreach (string path in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(p => p, StringComparer.Ordinal))
            {
                MediaType? type = IOPath.GetExtension(path).ToLowerInvariant() switch
                {
                    ".png" or ".jpg" or ".jpeg" or ".gif" or ".bmp" or ".webp" => MediaType.Image,
                    ".mp3" or ".m4a" or ".aac" or ".ogg" or ".flac" or ".wav" => MediaType.Music,
                    ".mp4" or ".3gp" or ".mkv" or ".webm" => MediaType.Video,
                    _ => null,
                };
                if (type.HasValue)
                {
                    string id = IOPath.GetRelativePath(root, path).Replace('\\', '/');
                    items.Add(new MediaInfo(id, path, type.Value, type == MediaType.Image ? path : null));
                }
            }
            return new MediaDataReader<MediaInfo>(items);
        }
    }
}
