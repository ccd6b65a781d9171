/*
 * Supplies the all-tracks library tab: each record from the track provider becomes a Track row,
 * the count label takes a singular or plural key, and a tapped row goes to the playback helper
 * with the whole list.
 */
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Core;
using MusicPlayer.Models;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The tracks tab: every track; a tapped one plays in the full player.
    /// </summary>
    internal class TracksView : LibraryContentView<Track>
    {
        public TracksView() : base(LinearItemTemplate(nameof(Track.ThumbnailPath), nameof(Track.TrackTitle), nameof(Track.ArtistName)))
        {
            ResetViewModel();
        }

        protected override IEnumerable<Track> LoadItems() => TrackDataProvider.GetTrackList().Select(a => new Track(a));

        /// <summary>
        /// Only a count of exactly 1 takes the singular key; 0 and 2 both take the plural.
        /// </summary>
        protected override string CountTitle(int count) => count == 1 ? "IDS_TRACK" : "IDS_TRACKS";

        protected override void OnItemSelected(Track item) => PlaybackHelper.Instance.PlayCurrent(listViewModel, item);
    }
}
