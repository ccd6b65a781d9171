/*
 * Wraps a Tizen.Multimedia Player behind state checks so callers can set a source, prepare, play,
 * pause, resume, stop and seek without calling the native player in a state it rejects. Most
 * actions first ask ValidatePlayerState whether the current PlayerState allows them and otherwise
 * skip the call. A source can only be set while Idle, and PreparePlayer then moves the player
 * toward Ready before Play. Playback completion and player errors are marshalled to the NUI thread
 * and republished through PlayerEvent, with errors turned into readable messages.
 */
using System;
using System.Threading.Tasks;
using Tizen;
using Tizen.Multimedia;

using PlayerState = Tizen.Multimedia.PlayerState;
using MusicPlayer.Common;
using System.Threading;

namespace MusicPlayer.Core
{
    public class MusicPlayer
    {
        /// <summary>
        /// One native player serves the object's whole lifetime, and DisposePlayer releases it
        /// without replacing it.
        /// </summary>
        private readonly Player player = new Player();

        public event EventHandler<PlayerEventArgs> PlayerEvent;

        public MusicPlayer()
        {
            player.ErrorOccurred += OnErrorOccurred;
            player.PlaybackCompleted += OnPlayBackCompleted;
        }

        public PlayerState State => player.State;

        public void SetSource(string uri)
        {
            // A source is refused with only a log in any state but Idle, so a prepared player must
            // be unprepared first; PlayerController.Play does that before calling here.
            if (State != PlayerState.Idle)
            {
                Log.Error("MUSIC_PLAYER", "Player is not in idle state, can't set source");
                return;
            }

            try
            {
                Log.Error("MUSIC_PLAYER", "setting uri: " + uri);
                player.SetSource(new MediaUriSource(uri));
            }
            catch (UnauthorizedAccessException e) {
                Log.Error("MUSIC_PLAYER", "UnauthorizedAccessException: " + e.Message);
            }
            catch (ObjectDisposedException e) {
                Log.Error("MUSIC_PLAYER", "ObjectDisposed: " + e.Message);
            }
            catch (InvalidOperationException e) {
                Log.Error("MUSIC_PLAYER", "InvalidOperationException: " + e.Message);
            }
        }

        /// <summary>
        /// Only exceptions other than ObjectDisposedException and InvalidOperationException reach
        /// listeners as an Error event. Those two are just logged, so the player may still be Idle
        /// afterwards, and Play will then log and skip starting.
        /// </summary>
        public async Task PreparePlayer()
        {
            try
            {
              await player.PrepareAsync();  
            }
            catch (ObjectDisposedException e)
            {
                Log.Error("MusicPlayer", $"ObjectDisposedException: {e.Message}");
            }
            catch (InvalidOperationException e)
            {
                Log.Error("MusicPlayer", $"InvalidOperationException: {e.Message}");
            }
            catch(Exception e)
            {
                Log.Error("MUSIC_PLAYER", "Exception : " + e.Message);
                // Raised directly on the awaiting thread, unlike native errors, which go through
                // the NUI thread.
                EmitErrorEvent(e.Message);
            }
        }

        public void Play()
        {
            if (ValidatePlayerState(PlayerValidationState.Start))
            {
                player.Start();
            }
            else
            {
                Log.Error("MUSIC_PLAYER", "Invalid player state for playing: " + player.State.ToString());
            }
        }
        public void Pause()
        {
            if (ValidatePlayerState(PlayerValidationState.Pause))
            {
                player.Pause();
            }
        }
        public void Resume()
        {
            if (ValidatePlayerState(PlayerValidationState.Resume))
            {
                player.Start();
            }           
        }

        /// <summary>
        /// Returns 0 when no stream info is available, so callers can't tell an unknown duration
        /// from a zero one.
        /// </summary>
        public int GetTrackDuration()
        {
            if (player != null && player.StreamInfo != null)
            { 
                return player.StreamInfo.GetDuration();
            }
            return 0;
        }

        /// <summary>
        /// Stop is only attempted while Paused or Playing, and exceptions from the native call are
        /// logged at debug level and not rethrown.
        /// </summary>
        public void Stop()
        {
            if (ValidatePlayerState(PlayerValidationState.Stop))
            {
                try
                {
                    player.Stop();
                }
                catch (ObjectDisposedException e)
                {
                    Log.Debug("MUSIC_PLAYER", "Object disposed exception: " + e.Message);
                }
                catch (InvalidOperationException e)
                {
                    Log.Debug("MUSIC_PLAYER", "Invalid operation exception: " + e.Message);
                }
                catch (Exception e) {
                    Log.Debug("MUSIC_PLAYER", "Exception : " + e.Message);
                }
            }
        }

        /// <summary>
        /// Outside Ready, Paused or Playing this returns 0, the same value as the start of the
        /// track.
        /// </summary>
        public int GetPosition()
        {
            if (ValidatePlayerState(PlayerValidationState.Position))
            {
                return player.GetPlayPosition();
            }

            return 0;
        }

       
        public void Unprepare()
        {
            player.Unprepare();

        }

        public void DisposePlayer()
        {
            player.Dispose();
            
        }

        /// <summary>
        /// As GetPosition, a seek outside Ready, Paused or Playing is ignored.
        /// </summary>
        public async Task SetPosition(int pos)
        {
            if (ValidatePlayerState(PlayerValidationState.Position))
            {
                await player.SetPlayPositionAsync(pos, false);
            }
        }

        

        /// <summary>
        /// Maps each requested action to the PlayerState values that allow it. For example, Pause
        /// needs Playing, Resume needs Paused, and Start accepts Ready, Paused or Playing, so a
        /// call while already playing still reaches player.Start.
        /// </summary>
        private bool ValidatePlayerState(PlayerValidationState state)
        {
            switch (state)
            {
                case PlayerValidationState.Start:
                    return State == PlayerState.Ready || State == PlayerState.Paused || State == PlayerState.Playing;
                case PlayerValidationState.Pause:
                    return State == PlayerState.Playing;
                case PlayerValidationState.Stop:
                    return State == PlayerState.Paused || State == PlayerState.Playing;
                case PlayerValidationState.Resume:
                    return State == PlayerState.Paused;
                case PlayerValidationState.Position:
                    return State == PlayerState.Ready || State == PlayerState.Paused || State == PlayerState.Playing;
            }
            // Reached only for a value outside the five enum members.
            return false;
        }

        /// <summary>
        /// Like errors, completion may arrive on a non-UI thread, so listeners hear of it on the NUI
        /// thread.
        /// </summary>
        private void OnPlayBackCompleted(object sender, EventArgs e)
        {
            NUISynchronizationContext.InvokeOnNUIThread(_ => PlayerEvent?.Invoke(this, new PlayerEventArgs(EventType.PlaybackCompleted, "Playback Completed")), null);
            Log.Error("MUSIC_PLAYER", "Playback completed");
        }

        /// <summary>
        /// Takes object so it can serve as the InvokeOnNUIThread callback, and the argument must be
        /// a string or the cast throws.
        /// </summary>
        private void EmitErrorEvent(object o) {
            string message = (string) o;
            PlayerEvent?.Invoke(this, new PlayerEventArgs(EventType.Error, message));
        }

        private void OnErrorOccurred(object sender, PlayerErrorOccurredEventArgs e)
        {
            Log.Debug("MUSIC_PLAYER", "ThreadId: " + Thread.CurrentThread.ManagedThreadId + "Error Occured: " + e.Error);
            // The message is resolved here on the callback thread and passed as state, so
            // EmitErrorEvent runs on the NUI thread.
            NUISynchronizationContext.InvokeOnNUIThread(EmitErrorEvent, GetErrorDescription(e.Error));
            
        }

        /// <summary>
        /// Six PlayerError values get specific text; any other value falls to the default case, so
        /// the initial message is always overwritten.
        /// </summary>
        private string GetErrorDescription(PlayerError error) {
            string message = "Unknown error encountered";

            switch (error) {
                case PlayerError.InvalidOperation:
                    message = "Player internal error encountered";
                    break;
                case PlayerError.NoSpaceOnDevice:
                    message = "Not enough space on device";
                    break;
                case PlayerError.NoSuchFile:
                    message = "File doesn't exists or invalid file";
                    break;
                case PlayerError.NotSupportedFile:
                    message = "File type not supported";
                    break;
                case PlayerError.InvalidUri:
                    message = "File path is not valid";
                    break;
                case PlayerError.NotSupportedAudioCodec:
                    message = "Audio codec not supported";
                    break;
                default:
                    message = "Unknown Error";
                    break;
            }

            return message;
        }
        /// <summary>
        /// Position covers both reading and setting the play position.
        /// </summary>
        private enum PlayerValidationState
        {
            Start, Stop, Pause, Resume,
            Position
        }
    }
}
