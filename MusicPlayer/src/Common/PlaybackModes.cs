namespace MusicPlayer.Common
{
    /// <summary>
    /// What plays when a track ends: nothing (Off), the same track (RepeatOne) or the next one of
    /// the list, starting over after the last (RepeatAll).
    /// </summary>
    public enum RepeatMode
    {
        Off,
        RepeatAll,
        RepeatOne,
    }

    /// <summary>
    /// Whether the next track is taken from the list in its order or in a shuffled order.
    /// </summary>
    public enum ShuffleMode
    {
        Off,
        On,
    }
}
