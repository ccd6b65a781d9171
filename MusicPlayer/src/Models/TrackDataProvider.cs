using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.Content.MediaContent;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The audio items of the media database.
    /// </summary>
    internal static class TrackDataProvider
    {
        /// <summary>
        /// Every audio item, by title.
        /// </summary>
        public static List<AudioInfo> GetTrackList()
        {
            var list = new List<AudioInfo>();
            using (var reader = new MediaInfoCommand(MediaDatabaseProvider.Database).SelectMedia())
            {
                while (reader.Read())
                {
                    if (reader.Current is AudioInfo audio)
                    {
                        list.Add(audio);
                    }
                }
            }
            return list.OrderBy(a => a.Title, StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        /// <summary>
        /// The audio item with the media id, or null.
        /// </summary>
        public static AudioInfo GetTrack(string mediaId)
        {
            return new MediaInfoCommand(MediaDatabaseProvider.Database).SelectMedia(mediaId) as AudioInfo;
        }

        /// <summary>
        /// Deletes the tracks (a media id given twice counts once) from the device and the media
        /// database; returns how many were deleted.
        /// </summary>
        public static int DeleteTrackList(List<string> trackIds)
        {
            var command = new MediaInfoCommand(MediaDatabaseProvider.Database);
            int count = 0;
            foreach (string id in trackIds.Distinct())
            {
                if (command.Delete(id))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
