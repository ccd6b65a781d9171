// Stand-in for the platform's media player. It plays no sound: preparing reads the file's duration
// with TagLibSharp, and while playing, the position moves on the host loop's virtual clock (`wait`)
// until it reaches the duration, where PlaybackCompleted is raised. A source that is no file path
// raises ErrorOccurred with InvalidUri, a missing file NoSuchFile, a file TagLibSharp cannot read
// (or one with no audio) NotSupportedFile; the player then stays Idle. A reset of the host brings
// every player back to Idle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Tizen.Multimedia
{
    public enum PlayerState
    {
        Idle = 1,
        Ready,
        Playing,
        Paused,
    }

    public enum PlayerError
    {
        InvalidOperation,
        NoSpaceOnDevice,
        NotSupportedFile,
        InvalidUri,
        NotSupportedAudioCodec,
        NoSuchFile,
    }

    /// <summary>A media file by its path (or a file:// uri).</summary>
    public class MediaUriSource
    {
        public MediaUriSource(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }
    }

    public class PlayerErrorOccurredEventArgs : EventArgs
    {
        internal PlayerErrorOccurredEventArgs(PlayerError error)
        {
            Error = error;
        }

        public PlayerError Error { get; }
    }

    public class StreamInfo
    {
        private readonly int duration;

        internal StreamInfo(int duration)
        {
            this.duration = duration;
        }

        /// <summary>The duration in milliseconds.</summary>
        public int GetDuration() => duration;
    }

    public class Player : IDisposable
    {
        private static readonly List<WeakReference<Player>> players = new List<WeakReference<Player>>();
        private MediaUriSource source;
        private int duration;
        private int position;
        private long startedAt;
        private IDisposable completion;
        private bool disposed;

        static Player()
        {
            HostLoop.OnReset(() =>
            {
                foreach (var weak in players.ToArray())
                {
                    if (weak.TryGetTarget(out Player player))
                    {
                        player.ToIdle();
                    }
                }
                players.RemoveAll(w => !w.TryGetTarget(out _));
            });
        }

        public Player()
        {
            players.Add(new WeakReference<Player>(this));
        }

        public PlayerState State { get; private set; } = PlayerState.Idle;

        /// <summary>The prepared stream; null while Idle.</summary>
        public StreamInfo StreamInfo => State == PlayerState.Idle ? null : new StreamInfo(duration);

        public event EventHandler<EventArgs> PlaybackCompleted;
        public event EventHandler<PlayerErrorOccurredEventArgs> ErrorOccurred;

        public void SetSource(MediaUriSource source)
        {
            CheckState(PlayerState.Idle);
            this.source = source;
        }

        public Task PrepareAsync()
        {
            CheckState(PlayerState.Idle);
            if (source == null)
            {
                throw new InvalidOperationException("No source is set");
            }
            string path = source.Uri ?? "";
            if (path.StartsWith("file://"))
            {
                path = path.Substring("file://".Length);
            }
            PlayerError? error = null;
            if (path.Length == 0 || path.Contains("://"))
            {
                error = PlayerError.InvalidUri;
            }
            else if (!File.Exists(path))
            {
                error = PlayerError.NoSuchFile;
            }
            else
            {
                try
                {
                    using var file = TagLib.File.Create(path);
                    duration = (int)(file.Properties?.Duration.TotalMilliseconds ?? 0);
                    if (duration <= 0)
                    {
                        error = PlayerError.NotSupportedFile;
                    }
                }
                catch (Exception)
                {
                    error = PlayerError.NotSupportedFile;
                }
            }
            if (error != null)
            {
                HostLoop.Post(() => ErrorOccurred?.Invoke(this, new PlayerErrorOccurredEventArgs(error.Value)));
                // The returned task finishes without fault even when an error is posted here,
                // because the error goes only to ErrorOccurred; the platform player's PrepareAsync
                // task fails with an exception instead.
                return Task.CompletedTask;
            }
            position = 0;
            State = PlayerState.Ready;
            return Task.CompletedTask;
        }

        public void Start()
        {
            CheckState(PlayerState.Ready, PlayerState.Paused, PlayerState.Playing);
            if (State == PlayerState.Playing)
            {
                return;
            }
            State = PlayerState.Playing;
            Run();
        }

        public void Pause()
        {
            CheckState(PlayerState.Playing);
            position = GetPlayPosition();
            Halt(PlayerState.Paused);
        }

        public void Stop()
        {
            CheckState(PlayerState.Playing, PlayerState.Paused);
            position = 0;
            Halt(PlayerState.Ready);
        }

        public void Unprepare()
        {
            CheckState(PlayerState.Ready, PlayerState.Playing, PlayerState.Paused, PlayerState.Idle);
            ToIdle();
        }

        /// <summary>The position in milliseconds.</summary>
        public int GetPlayPosition()
        {
            CheckState(PlayerState.Ready, PlayerState.Playing, PlayerState.Paused);
            if (State != PlayerState.Playing)
            {
                return position;
            }
            return (int)Math.Min(duration, position + (HostLoop.Now - startedAt));
        }

        public Task SetPlayPositionAsync(int position, bool accurate)
        {
            CheckState(PlayerState.Ready, PlayerState.Playing, PlayerState.Paused);
            // The accurate argument is ignored, and a position out of range is clamped to
            // 0..duration: -50 gives 0, and a 3000 ms seek on a 2000 ms file gives 2000. The
            // platform player uses accurate to choose a precise seek and rejects a negative
            // position with ArgumentOutOfRangeException.
            this.position = Math.Max(0, Math.Min(duration, position));
            if (State == PlayerState.Playing)
            {
                Run();
            }
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            ToIdle();
            disposed = true;
        }

        /// <summary>Starts the clock from the current position; the end raises PlaybackCompleted.</summary>
        private void Run()
        {
            completion?.Dispose();
            startedAt = HostLoop.Now;
            completion = HostLoop.Schedule(duration - position, () =>
            {
                completion = null;
                position = duration;
                startedAt = HostLoop.Now;
                PlaybackCompleted?.Invoke(this, EventArgs.Empty);
            });
        }

        private void Halt(PlayerState state)
        {
            completion?.Dispose();
            completion = null;
            State = state;
        }

        private void ToIdle()
        {
            Halt(PlayerState.Idle);
            position = 0;
        }

        private void CheckState(params PlayerState[] allowed)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(nameof(Player));
            }
            if (Array.IndexOf(allowed, State) < 0)
            {
                throw new InvalidOperationException("The player is not in a valid state: " + State);
            }
        }
    }
}
