// Stand-in for the platform's media database. Instead of a database that a media scanner fills, it
// reads the device folder's media/ folder each time it is asked: each audio or image file under it
// is a media item whose id is its path relative to media/ and whose type and MIME type come from
// its extension. Audio tags (title, artist, album, duration) are read with TagLibSharp; an audio
// item's thumbnail is the first image in its folder. Albums are the audio items' album tags.
// Playlists are kept in playlists.txt (id, name, then the members' media ids). (Folders and update
// events: MediaFolders.cs.)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IOPath = System.IO.Path;

namespace Tizen.Content.MediaContent
{
    /// <summary>
    /// Only Image and Music are defined here, so any other kind of media file is never listed. The
    /// platform enum also has Video, Sound and Other, with the values 1, 2 and 4.
    /// </summary>
    public enum MediaType
    {
        Image = 0,
        Music = 3,
    }

    /// <summary>A connection to the media database.</summary>
    public partial class MediaDatabase
    {
        /// <summary>
        /// Does nothing in this stub, and the queries work without it. On the platform, Connect
        /// opens the connection to the media database, and the commands need that connection.
        /// </summary>
        public void Connect()
        {
        }
    }

    public class MediaInfo
    {
        internal MediaInfo(string id, string path, MediaType type, string mimeType, string title, string thumbnailPath)
        {
            Id = id;
            Path = path;
            MediaType = type;
            MimeType = mimeType;
            Title = title;
            ThumbnailPath = thumbnailPath;
            FileSize = new FileInfo(path).Length;
        }

        public string Id { get; }
        public string Path { get; }
        public MediaType MediaType { get; }
        public string MimeType { get; }
        public long FileSize { get; }
        public string Title { get; }
        public string ThumbnailPath { get; }
    }

    public class AudioInfo : MediaInfo
    {
        internal AudioInfo(string id, string path, string mimeType, string thumbnailPath, MediaStore.Tags tags)
            : base(id, path, MediaType.Music, mimeType, tags.Title, thumbnailPath)
        {
            Artist = tags.Artist;
            Album = tags.Album;
            Duration = tags.Duration;
        }

        public string Artist { get; }
        public string Album { get; }

        /// <summary>Milliseconds; 0 where the file cannot be read.</summary>
        public int Duration { get; }
    }

    public class Album
    {
        internal Album(int id, string name, string artist, string albumArtPath)
        {
            Id = id;
            Name = name;
            Artist = artist;
            AlbumArtPath = albumArtPath;
        }

        public int Id { get; }
        public string Name { get; }
        public string Artist { get; }
        public string AlbumArtPath { get; }
    }

    public class Playlist
    {
        internal Playlist(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }
        public string Name { get; }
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
        /// <summary>
        /// The database argument is ignored here, as it is in the other command constructors below.
        /// A null or unconnected database is accepted, unlike the platform, which throws
        /// ArgumentNullException for a null database.
        /// </summary>
        public MediaInfoCommand(MediaDatabase database)
        {
        }

        /// <summary>Every media item (audio items are AudioInfo), by path.</summary>
        public MediaDataReader<MediaInfo> SelectMedia() => new MediaDataReader<MediaInfo>(MediaStore.Items());

        /// <summary>The item with the id, or null.</summary>
        public MediaInfo SelectMedia(string mediaId) => MediaStore.Items().FirstOrDefault(m => m.Id == mediaId);

        /// <summary>Removes the item: its file, if still there, and its playlist memberships.</summary>
        public bool Delete(string mediaId)
        {
            var item = SelectMedia(mediaId);
            if (item != null)
            {
                File.Delete(item.Path);
            }
            var rows = MediaStore.Playlists();
            bool member = rows.Any(r => r.Skip(2).Contains(mediaId));
            MediaStore.WritePlaylists(rows.Select(r => r.Take(2).Concat(r.Skip(2).Where(m => m != mediaId)).ToArray()));
            return item != null || member;
        }
    }

    public class AlbumCommand
    {
        public AlbumCommand(MediaDatabase database)
        {
        }

        /// <summary>The albums by name; the tracks without an album tag form the album "".</summary>
        public MediaDataReader<Album> Select()
        {
            var albums = MediaStore.Items().OfType<AudioInfo>().GroupBy(a => a.Album).OrderBy(g => g.Key, StringComparer.Ordinal)
                .Select((g, i) => new Album(i + 1, g.Key, g.First().Artist, g.Select(a => a.ThumbnailPath).FirstOrDefault(t => t != null)));
            return new MediaDataReader<Album>(albums);
        }

        public MediaDataReader<MediaInfo> SelectMember(int albumId)
        {
            string name = MediaStore.Items().OfType<AudioInfo>().Select(a => a.Album).Distinct().OrderBy(n => n, StringComparer.Ordinal)
                .ElementAtOrDefault(albumId - 1);
            return new MediaDataReader<MediaInfo>(MediaStore.Items().OfType<AudioInfo>().Where(a => name != null && a.Album == name));
        }
    }

    public class PlaylistCommand
    {
        public PlaylistCommand(MediaDatabase database)
        {
        }

        public MediaDataReader<Playlist> Select() =>
            new MediaDataReader<Playlist>(MediaStore.Playlists().Select(r => new Playlist(int.Parse(r[0]), r[1])));

        /// <summary>A new empty playlist; a name already used is refused.</summary>
        public Playlist Insert(string name)
        {
            var rows = MediaStore.Playlists();
            if (string.IsNullOrEmpty(name) || rows.Any(r => r[1] == name))
            {
                throw new ArgumentException("The playlist name is empty or already used", nameof(name));
            }
            int id = rows.Select(r => int.Parse(r[0])).DefaultIfEmpty(0).Max() + 1;
            rows.Add(new[] { id.ToString(), name });
            MediaStore.WritePlaylists(rows);
            return new Playlist(id, name);
        }

        public bool Delete(int playlistId)
        {
            var rows = MediaStore.Playlists();
            int removed = rows.RemoveAll(r => r[0] == playlistId.ToString());
            MediaStore.WritePlaylists(rows);
            return removed > 0;
        }

        /// <summary>The members in the order they were added.</summary>
        public MediaDataReader<MediaInfo> SelectMember(int playlistId)
        {
            var items = MediaStore.Items();
            var ids = MediaStore.Playlists().Where(r => r[0] == playlistId.ToString()).SelectMany(r => r.Skip(2));
            return new MediaDataReader<MediaInfo>(ids.Select(id => items.FirstOrDefault(m => m.Id == id)).Where(m => m != null));
        }

        /// <summary>Adds the items not yet in the playlist; false for an unknown playlist or item.</summary>
        public bool AddMembers(int playlistId, IEnumerable<string> mediaIds)
        {
            var known = MediaStore.Items().Select(m => m.Id).ToHashSet();
            var rows = MediaStore.Playlists();
            var row = rows.FirstOrDefault(r => r[0] == playlistId.ToString());
            var add = mediaIds.Distinct().ToList();
            if (row == null || add.Any(id => !known.Contains(id)))
            {
                return false;
            }
            rows[rows.IndexOf(row)] = row.Concat(add.Where(id => !row.Skip(2).Contains(id))).ToArray();
            MediaStore.WritePlaylists(rows);
            return true;
        }

        public bool RemoveMembers(int playlistId, IEnumerable<string> mediaIds)
        {
            var rows = MediaStore.Playlists();
            var row = rows.FirstOrDefault(r => r[0] == playlistId.ToString());
            if (row == null)
            {
                return false;
            }
            var remove = mediaIds.ToHashSet();
            rows[rows.IndexOf(row)] = row.Take(2).Concat(row.Skip(2).Where(id => !remove.Contains(id))).ToArray();
            MediaStore.WritePlaylists(rows);
            return true;
        }
    }

    /// <summary>The media folder read as the database.</summary>
    internal static class MediaStore
    {
        internal class Tags
        {
            public string Title;
            public string Artist;
            public string Album;
            public int Duration;
        }

        private static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>
        {
            [".mp3"] = "audio/mpeg",
            [".m4a"] = "audio/mp4",
            [".aac"] = "audio/aac",
            [".ogg"] = "audio/ogg",
            [".flac"] = "audio/flac",
            [".wav"] = "audio/x-wav",
            [".png"] = "image/png",
            [".jpg"] = "image/jpeg",
            [".jpeg"] = "image/jpeg",
            [".gif"] = "image/gif",
            [".bmp"] = "image/bmp",
            [".webp"] = "image/webp",
        };

        private static readonly Dictionary<string, (DateTime Written, Tags Tags)> tagCache = new Dictionary<string, (DateTime, Tags)>();

        static MediaStore()
        {
            HostLoop.OnReset(() => tagCache.Clear());
        }

        private static string Root => DeviceFolder.File("media");

        /// <summary>Every audio and image file under media/, by path.</summary>
        internal static List<MediaInfo> Items()
        {
            var items = new List<MediaInfo>();
            if (!Directory.Exists(Root))
            {
                return items;
            }
            foreach (string path in Directory.GetFiles(Root, "*", SearchOption.AllDirectories).OrderBy(p => p, StringComparer.Ordinal))
            {
                if (!mimeTypes.TryGetValue(IOPath.GetExtension(path).ToLowerInvariant(), out string mime))
                {
                    continue;
                }
                string id = MediaDatabase.IdOf(path);
                if (mime.StartsWith("image/"))
                {
                    items.Add(new MediaInfo(id, path, MediaType.Image, mime, IOPath.GetFileNameWithoutExtension(path), path));
                }
                else
                {
                    string thumbnail = Directory.GetFiles(IOPath.GetDirectoryName(path)).OrderBy(p => p, StringComparer.Ordinal)
                        .FirstOrDefault(p => mimeTypes.TryGetValue(IOPath.GetExtension(p).ToLowerInvariant(), out string m) && m.StartsWith("image/"));
                    items.Add(new AudioInfo(id, path, mime, thumbnail, ReadTags(path)));
                }
            }
            return items;
        }

        private static Tags ReadTags(string path)
        {
            DateTime written = File.GetLastWriteTimeUtc(path);
            if (tagCache.TryGetValue(path, out var cached) && cached.Written == written)
            {
                return cached.Tags;
            }
            var tags = new Tags { Title = IOPath.GetFileNameWithoutExtension(path), Artist = "", Album = "" };
            try
            {
                using var file = TagLib.File.Create(path);
                tags.Title = string.IsNullOrEmpty(file.Tag.Title) ? tags.Title : file.Tag.Title;
                tags.Artist = file.Tag.FirstPerformer ?? "";
                tags.Album = file.Tag.Album ?? "";
                tags.Duration = (int)(file.Properties?.Duration.TotalMilliseconds ?? 0);
            }
            catch (Exception e)
            {
                Log.Warn("MediaContent", "Cannot read the tags of " + path + ": " + e.Message);
            }
            tagCache[path] = (written, tags);
            return tags;
        }

        internal static List<string[]> Playlists() => DeviceFolder.ReadTable("playlists.txt");

        internal static void WritePlaylists(IEnumerable<string[]> rows) => DeviceFolder.WriteTable("playlists.txt", rows);
    }
}
