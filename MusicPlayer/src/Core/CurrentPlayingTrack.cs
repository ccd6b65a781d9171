/*
 * Holds the current track id and whether it is playing, as one shared instance. Each setter raises
 * an event after the change so listeners can react, and the two EventArgs classes carry the new id
 * or status to those listeners.
 */
using System;
using Tizen;

namespace MusicPlayer.Core
{
    internal class PlayingTrackEventHandlerArgs : EventArgs {
        public PlayingTrackEventHandlerArgs(string mediaId)
        {
            this.CurrentTrackId = mediaId;
        }
       
        public string CurrentTrackId { get; private set; }
    }

    internal class PlayingStatusEventHandlerArgs : EventArgs {
        public PlayingStatusEventHandlerArgs(bool playingStatus)
        {
            this.CurrentPlayingStatus = playingStatus;
        }
        public bool CurrentPlayingStatus { get; private set; }
    }

    internal class CurrentPlayingTrack
    {
        private static readonly CurrentPlayingTrack instance = new CurrentPlayingTrack();


        public event EventHandler<PlayingTrackEventHandlerArgs> PlayingTrackChanged;
        public event EventHandler<PlayingStatusEventHandlerArgs> PlayingStatusChanged;
        public CurrentPlayingTrack()
        {
            // defaults    
            MediaId = null;
            PlayingStatus = false;
        }

        public static CurrentPlayingTrack Instance { get => instance; }
        public string MediaId { get; private set; }
        public bool PlayingStatus { get; private set; }

        /// <summary>
        /// Raises PlayingTrackChanged even when the id is unchanged or null, and the id in the args
        /// always matches MediaId.
        /// </summary>
        public void SetMediaId(string id) {
            MediaId = id;
            Log.Info("MUSIC_PLAYER", "Updating Current track");
            PlayingTrackChanged?.Invoke(this, new(id));
        }

        /// <summary>
        /// As with SetMediaId, the event fires on every call, including one that repeats the same
        /// status.
        /// </summary>
        public void SetPlayingStatus(bool newStatus) {
            PlayingStatus = newStatus;
            Log.Info("MUSIC_PLAYER", "Updating Current track playing status");
            PlayingStatusChanged?.Invoke(this, new(newStatus));
        }

    }
}
