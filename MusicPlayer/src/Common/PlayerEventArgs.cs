using System;

namespace MusicPlayer.Common
{
    /// <summary>
    /// What the player reports.
    /// </summary>
    public enum EventType
    {
        PlaybackCompleted,
        Error,
    }

    /// <summary>
    /// A player report and its readable description.
    /// </summary>
    public class PlayerEventArgs : EventArgs
    {
        public PlayerEventArgs(EventType type, string description)
        {
            Type = type;
            Description = description;
        }

        public EventType Type { get; }

        public string Description { get; }
    }
}
