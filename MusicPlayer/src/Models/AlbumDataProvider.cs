/*
 * Reads albums and album tracks from the shared media database connection. Each method copies
 * every reader row into a new list, and the reader is disposed before the list is returned.
 */
using System.Collections.Generic;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The albums of the media database and their tracks.
    /// </summary>
    internal static class AlbumDataProvider
    {
        public static List<Album> GetAlbumList()
        {
            var list = new List<Album>();
            using (var reader = new AlbumCommand(MediaDatabaseProvider.Database).Select())
            {
                while (reader.Read())
                {
                    list.Add(reader.Current);
                }
            }
            return list;
        }

        public static List<AudioInfo> GetAlbumTrackList(int albumId)
        {
            var list = new List<AudioInfo>();
            using (var reader = new AlbumCommand(MediaDatabaseProvider.Database).SelectMember(albumId))
            {
                while (reader.Read())
                {
                    // Members are read as general media items; only those that are AudioInfo are
                    // kept, and any other member is skipped.
                    if (reader.Current is AudioInfo audio)
                    {
                        list.Add(audio);
                    }
                }
            }
            return list;
        }
    }
}
