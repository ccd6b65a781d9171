/*
 * Owns the full-screen player view and the mini player, both driven by one shared PlayerViewModel,
 * and switches between them. Starting playback shows the full player, loads the track list into
 * the view model and sets repeat and shuffle. Removing the full player from the window raises
 * AddMiniPlayer unless the mini player is already attached, and the host then calls
 * ShowMiniPlayer.
 */
using System;
using MusicPlayer.Common;
using MusicPlayer.Models;
using MusicPlayer.ViewModels;
using MusicPlayer.Views;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace MusicPlayer.Core
{
    internal class PlaybackHelper
    {
        private static readonly PlaybackHelper instance = new PlaybackHelper();

        public static PlaybackHelper Instance { get => instance; }


        public event EventHandler AddMiniPlayer;

        private PlayerView playerView;
        private PlayerViewModel playerViewModel;
        private MiniPlayer miniPlayer;
        private bool isMiniPlayerAdded;
        /// <summary>
        /// Both views are built around the same view model, so they display the same playback
        /// state.
        /// </summary>
        private PlaybackHelper() {
            playerViewModel = new PlayerViewModel();
            playerView = new PlayerView(playerViewModel);

            miniPlayer = new MiniPlayer(playerViewModel);
            playerView.BackKeyPressed += OnBackKeyPressed;
            playerViewModel.ShowDetails += OnShowDetails;
            playerView.RemovedFromWindow += OnPlayViewRemoved;
            isMiniPlayerAdded = false;
        }

        private void OnPlayViewRemoved(object sender, EventArgs e) {
            if (!isMiniPlayerAdded) {
                AddMiniPlayer?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// A new TrackDetailViewModel is built for each request from the media id the event
        /// carries.
        /// </summary>
        private void OnShowDetails(object sender, DetailOperationEventHandlerArgs e) {
            TrackDetailViewModel viewModel = new TrackDetailViewModel(e.MediaId);
            new TrackDetailView(viewModel);
        }
        public void ShowPlayer() {
            Window.Instance.Add(playerView);
            playerView.ShowView();
        }

        public void HidePlayer() {
            Window.Instance.Remove(playerView);
            playerView.HideView(); 
        }

        /// <summary>
        /// Adds the mini player only when parent tests true as a handle; otherwise
        /// isMiniPlayerAdded is left as it was.
        /// </summary>
        public void ShowMiniPlayer(View parent) {
            if (parent) {
                parent.Add(miniPlayer);
                miniPlayer.ShowView();
                isMiniPlayerAdded = true;
            }
            
        }

        public void HideMiniPlayer() {
            miniPlayer.Unparent();
            miniPlayer.HideView();
            isMiniPlayerAdded = false;
        }
        /// <summary>
        /// PlayAll repeats the whole list from startingTrack. PlayCurrent below uses the same steps
        /// with repeat off, and PlayAllWithShuffle lets the view model choose the first track.
        /// </summary>
        public void PlayAll(ListViewModel<Track> trackList , Track startingTrack) {
            ShowPlayer();
            playerViewModel.SetPlayingList(trackList);
            playerViewModel.SetCurrentTrack(startingTrack);
            playerViewModel.SetRepeatAndShuffle(RepeatMode.RepeatAll, ShuffleMode.Off);
        }

        public void PlayAllWithShuffle(ListViewModel<Track> trackList) {
            ShowPlayer();
            playerViewModel.SetPlayingList(trackList);
            playerViewModel.SetRepeatAndShuffle(RepeatMode.RepeatAll, ShuffleMode.On);
            playerViewModel.StartShuffledTrack();
        }

        public void PlayCurrent(ListViewModel<Track> trackList, Track currentTrack) {
            ShowPlayer();
            playerViewModel.SetPlayingList(trackList);
            playerViewModel.SetCurrentTrack(currentTrack);
            playerViewModel.SetRepeatAndShuffle(RepeatMode.Off, ShuffleMode.Off);
        }

        public void ChangePlayingStatus() {
            playerViewModel.PlayingStatusChanged();
        }

        private void OnBackKeyPressed(object sender, EventArgs e) {
            HidePlayer();
        }
    }
}
