/*
 * Acts as the entry point the rest of the app uses for playback. It holds the track URI and
 * forwards commands to one MusicPlayer, rebuilding the player's source each time Play is called.
 * Player events are passed on unchanged through PlayerEventOccurred.
 */
using Tizen;
using Tizen.Multimedia;
using MusicPlayer.Common;
using System;


namespace MusicPlayer.Core
{
    internal class PlayerController
    {
        private MusicPlayer musicPlayer;

        private static PlayerController instance = instance ?? (instance = new PlayerController());

        public event EventHandler<PlayerEventArgs> PlayerEventOccurred;

        private string uri;
        private PlayerController()
        {
            musicPlayer = new MusicPlayer();

            musicPlayer.PlayerEvent += OnPlayerEvent;
        }

        public static PlayerController Instance { get => instance;  }
        public string Uri {
            get => uri;
            set => uri = value;
        }
        /// <summary>
        /// Brings the player back to Idle before loading the URI. A playing or paused track is
        /// stopped, which leaves the player Ready, and the next check then unprepares it to Idle
        /// before the source is set and prepared. As async void, it cannot be awaited by callers.
        /// </summary>
        public async void Play()
        {
            if (Uri == null)
            {
                Log.Error("MUSIC_PLAYER", "Please set the uri to play");
                return;
            }
            Log.Error("MUSIC_PLAYER", "Current player state: " + musicPlayer.State.ToString());
            if (this.musicPlayer.State == PlayerState.Playing || this.musicPlayer.State == PlayerState.Paused)
            {
                this.musicPlayer.Stop();
            }
            if (musicPlayer.State == PlayerState.Ready)
            {
                musicPlayer.Unprepare();
            }
            musicPlayer.SetSource(Uri);

            if (musicPlayer.State == PlayerState.Idle)
            {
                await musicPlayer.PreparePlayer();
            }
            
            musicPlayer.Play();
        }
        public void Destroy() {
            musicPlayer?.DisposePlayer();
        }

        public void SetSource()
        {
            musicPlayer.SetSource(Uri);
        }

        public void Pause()
        {
            musicPlayer.Pause();
        }

        public int GetTrackDuration() {
            return musicPlayer == null ? 0 : musicPlayer.GetTrackDuration();
        }

        /// <summary>
        /// Falls back to a full Play from Uri when nothing is paused, so resuming after a stop
        /// reloads the track instead of continuing it.
        /// </summary>
        public void Resume()
        {
            if (musicPlayer.State == PlayerState.Paused)
            {
                musicPlayer.Resume();
            }
            else
            {
               Play();
            }
        }

        public void Stop()
        {
            musicPlayer.Stop();
        }

        public int GetPosition()
        {
            return musicPlayer.GetPosition();
        }

        /// <summary>
        /// As an async void method, the seek is not awaited by callers; outside Ready, Paused or
        /// Playing it does nothing.
        /// </summary>
        public async void SetPosition(int pos)
        {
            await musicPlayer.SetPosition(pos);
        }

        private void OnPlayerEvent(object sender, PlayerEventArgs e) {
            PlayerEventOccurred?.Invoke(this, e);
        }
    }
}
