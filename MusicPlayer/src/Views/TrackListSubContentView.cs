using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Core;
using MusicPlayer.Models;
using Tizen.Content.MediaContent;
using Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// A page of tracks (an album's, an artist's, a playlist's) titled by its name: Play all plays
    /// them from the first, Shuffle in a random order, a tapped one plays alone.
    /// </summary>
    internal abstract class TrackListSubContentView : BaseSubContentView
    {
        protected readonly ListViewModel<Track> trackList = new ListViewModel<Track>();

        protected TrackListSubContentView(string title)
        {
            SetTitleText(title);
            playAll.Name = "PlayAll";
            playAllWithShuffle.Name = "ShuffleButton";
            collectionView.ItemTemplate = LibraryContentView<Track>.LinearItemTemplate(nameof(Track.ThumbnailPath), nameof(Track.TrackTitle), nameof(Track.ArtistName));
            collectionView.ItemsSource = trackList;
            collectionView.SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// The page's name.
        /// </summary>
        public override string GetTitleText() => titleText;

        /// <summary>
        /// Reads the tracks again from the media database.
        /// </summary>
        public void Reload()
        {
            trackList.Reload(LoadTracks().Select(a => new Track(a)));
            countLabel.Text = trackList.Count.ToString();
            countTitleLabel.TranslatableText = trackList.Count == 1 ? "IDS_TRACK" : "IDS_TRACKS";
            if (trackList.Count == 0 && !IsListEmpty)
            {
                AddNoItemView();
            }
            else if (trackList.Count > 0 && IsListEmpty)
            {
                RemoveNoItemView();
            }
        }

        protected abstract IEnumerable<AudioInfo> LoadTracks();

        protected override void OnPlayAllClicked()
        {
            if (trackList.Count > 0)
            {
                PlaybackHelper.Instance.PlayAll(trackList, trackList[0]);
            }
        }

        protected override void OnPlayAllWithShuffleClicked()
        {
            if (trackList.Count > 0)
            {
                PlaybackHelper.Instance.PlayAllWithShuffle(trackList);
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (collectionView.SelectedItem is Track track)
            {
                collectionView.SelectedItem = null;
                PlaybackHelper.Instance.PlayCurrent(trackList, track);
            }
        }
    }
}
