using System;
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Core;
using MusicPlayer.Models;
using Tizen.NUI;
using Tizen.NUI.Components;

namespace MusicPlayer.ViewModels
{
    /// <summary>
    /// The playing list, the current track and its position, and the repeat and shuffle modes, as
    /// the full player and the mini player show them. It drives the player controller and, when a
    /// track ends, picks the next one by the repeat and shuffle modes.
    /// </summary>
    internal class PlayerViewModel : PropertyNotifier
    {
        private const uint PositionUpdateInterval = 1000;
        private static readonly Random random = new Random();

        private readonly Timer positionTimer;
        private List<Track> playingList = new List<Track>();
        private List<Track> shuffledList = new List<Track>();
        private Track currentTrack;
        private RepeatMode repeatMode;
        private ShuffleMode shuffleMode;
        private bool isPlaying;
        private string trackName;
        private string artistName;
        private string thumbnailPath;
        private string playingTime = FormatTime(0);
        private string trackLength = FormatTime(0);
        private float playingProgress;
        private float trackDuration;

        public event EventHandler<DetailOperationEventHandlerArgs> ShowDetails;

        public PlayerViewModel()
        {
            PlayerController.Instance.PlayerEventOccurred += OnPlayerEventOccurred;
            positionTimer = new Timer(PositionUpdateInterval);
            positionTimer.Tick += (s, e) =>
            {
                UpdatePosition();
                return isPlaying;
            };
        }

        public string TrackName
        {
            get => trackName;
            private set => SetProperty(ref trackName, value);
        }

        public string ArtistName
        {
            get => artistName;
            private set => SetProperty(ref artistName, value);
        }

        public string ThumbnailPath
        {
            get => thumbnailPath;
            private set => SetProperty(ref thumbnailPath, value);
        }

        /// <summary>
        /// The position as minutes:seconds.
        /// </summary>
        public string PlayingTime
        {
            get => playingTime;
            private set => SetProperty(ref playingTime, value);
        }

        /// <summary>
        /// The duration as minutes:seconds.
        /// </summary>
        public string TrackLength
        {
            get => trackLength;
            private set => SetProperty(ref trackLength, value);
        }

        /// <summary>
        /// The position in seconds.
        /// </summary>
        public float PlayingProgress
        {
            get => playingProgress;
            private set => SetProperty(ref playingProgress, value);
        }

        /// <summary>
        /// The duration in seconds.
        /// </summary>
        public float TrackDuration
        {
            get => trackDuration;
            private set => SetProperty(ref trackDuration, value);
        }

        public bool IsPlaying
        {
            get => isPlaying;
            private set
            {
                if (SetProperty(ref isPlaying, value))
                {
                    OnPropertyChanged(nameof(PlayButtonIcon));
                }
                CurrentPlayingTrack.Instance.SetPlayingStatus(value);
            }
        }

        public RepeatMode RepeatMode
        {
            get => repeatMode;
            private set
            {
                repeatMode = value;
                OnPropertyChanged(nameof(RepeatButtonIcon));
            }
        }

        public ShuffleMode ShuffleMode
        {
            get => shuffleMode;
            private set
            {
                shuffleMode = value;
                OnPropertyChanged(nameof(ShuffleButtonIcon));
            }
        }

        /// <summary>
        /// Pause while playing, play otherwise.
        /// </summary>
        public string PlayButtonIcon => Resources.GetImagePath() + (isPlaying ? "pause.png" : "play.png");

        public string RepeatButtonIcon => Resources.GetImagePath() + (repeatMode == RepeatMode.RepeatOne ? "repeat_one.png" : repeatMode == RepeatMode.RepeatAll ? "repeat_all.png" : "repeat_off.png");

        public string ShuffleButtonIcon => Resources.GetImagePath() + (shuffleMode == ShuffleMode.On ? "shuffle_on.png" : "shuffle_off.png");

        /// <summary>
        /// The tracks to play from; the player keeps its own copy.
        /// </summary>
        public void SetPlayingList(ListViewModel<Track> trackList)
        {
            playingList = trackList.ToList();
            shuffledList = Shuffle(playingList, null);
        }

        /// <summary>
        /// Shows the track and plays it from its start.
        /// </summary>
        public void SetCurrentTrack(Track track)
        {
            if (track == null)
            {
                return;
            }
            currentTrack = track;
            TrackName = track.TrackTitle;
            ArtistName = track.ArtistName;
            ThumbnailPath = track.ThumbnailPath;
            CurrentPlayingTrack.Instance.SetMediaId(track.Id);
            PlayerController.Instance.Uri = track.FilePath;
            PlayerController.Instance.Play();
            IsPlaying = true;
            UpdatePosition();
            positionTimer.Start();
        }

        public void SetRepeatAndShuffle(RepeatMode repeat, ShuffleMode shuffle)
        {
            RepeatMode = repeat;
            ShuffleMode = shuffle;
        }

        /// <summary>
        /// Plays the first track of a new shuffled order.
        /// </summary>
        public void StartShuffledTrack()
        {
            shuffledList = Shuffle(playingList, null);
            SetCurrentTrack(shuffledList.FirstOrDefault());
        }

        /// <summary>
        /// The play/pause button: pauses while playing, else resumes (or starts the track again).
        /// </summary>
        public void PlayingStatusChanged()
        {
            if (currentTrack == null)
            {
                return;
            }
            if (isPlaying)
            {
                PlayerController.Instance.Pause();
                IsPlaying = false;
                positionTimer.Stop();
            }
            else
            {
                PlayerController.Instance.Resume();
                IsPlaying = true;
                positionTimer.Start();
            }
            UpdatePosition();
        }

        public void PlayNext()
        {
            var order = PlayingOrder();
            int index = order.IndexOf(currentTrack);
            SetCurrentTrack(order.Count == 0 ? null : order[(index + 1) % order.Count]);
        }

        public void PlayPrevious()
        {
            var order = PlayingOrder();
            int index = order.IndexOf(currentTrack);
            SetCurrentTrack(order.Count == 0 ? null : order[(index <= 0 ? order.Count : index) - 1]);
        }

        /// <summary>
        /// The repeat button: off, all, one, off again.
        /// </summary>
        public void RepeatChanged()
        {
            RepeatMode = repeatMode == RepeatMode.Off ? RepeatMode.RepeatAll : repeatMode == RepeatMode.RepeatAll ? RepeatMode.RepeatOne : RepeatMode.Off;
        }

        /// <summary>
        /// The shuffle button; a new shuffled order starts with the current track.
        /// </summary>
        public void ShuffleChanged()
        {
            if (shuffleMode == ShuffleMode.Off)
            {
                shuffledList = Shuffle(playingList, currentTrack);
            }
            ShuffleMode = shuffleMode == ShuffleMode.Off ? ShuffleMode.On : ShuffleMode.Off;
        }

        /// <summary>
        /// Seeks to the position in seconds.
        /// </summary>
        public void SetPlaybackPosition(float seconds)
        {
            PlayerController.Instance.SetPosition((int)(seconds * 1000));
            UpdatePosition();
        }

        public void ShowTrackDetails()
        {
            if (currentTrack != null)
            {
                ShowDetails?.Invoke(this, new DetailOperationEventHandlerArgs(currentTrack.Id));
            }
        }

        /// <summary>
        /// The track after the current one when it has ended by itself: the same one for repeat
        /// one, none for repeat off, else the next of the playing order, after the last the first.
        /// </summary>
        private Track NextTrackAtEnd()
        {
            if (repeatMode == RepeatMode.RepeatOne)
            {
                return currentTrack;
            }
            if (repeatMode == RepeatMode.Off)
            {
                return null;
            }
            var order = PlayingOrder();
            return order.Count == 0 ? null : order[(order.IndexOf(currentTrack) + 1) % order.Count];
        }

        private List<Track> PlayingOrder() => shuffleMode == ShuffleMode.On ? shuffledList : playingList;

        /// <summary>
        /// The tracks in a random order; the first one given leads.
        /// </summary>
        private static List<Track> Shuffle(List<Track> tracks, Track first)
        {
            var rest = tracks.Where(t => t != first).OrderBy(t => random.Next()).ToList();
            if (first != null && tracks.Contains(first))
            {
                rest.Insert(0, first);
            }
            return rest;
        }

        private void OnPlayerEventOccurred(object sender, PlayerEventArgs e)
        {
            if (e.Type == EventType.Error)
            {
                IsPlaying = false;
                positionTimer.Stop();
                UpdatePosition();
                Notification.MakeToast(e.Description, Notification.ToastBottom).Post(Notification.ToastShort);
                return;
            }
            var next = NextTrackAtEnd();
            if (next == null)
            {
                PlayerController.Instance.Stop();
                IsPlaying = false;
                positionTimer.Stop();
                UpdatePosition();
                return;
            }
            SetCurrentTrack(next);
        }

        private void UpdatePosition()
        {
            int duration = PlayerController.Instance.GetTrackDuration();
            int position = PlayerController.Instance.GetPosition();
            TrackDuration = duration / 1000f;
            TrackLength = FormatTime(duration);
            PlayingProgress = position / 1000f;
            PlayingTime = FormatTime(position);
        }

        private static string FormatTime(int milliseconds)
        {
            int seconds = milliseconds / 1000;
            return $"{seconds / 60:00}:{seconds % 60:00}";
        }
    }
}
