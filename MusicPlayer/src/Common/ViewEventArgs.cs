using System;

namespace MusicPlayer.Common
{
    /// <summary>
    /// The operations a select view carries out on the items ticked in it.
    /// </summary>
    public enum OperationViewType
    {
        Share,
        Delete,
        AddToPlaylist,
        AddToCurrentPlaylist,
        RemoveFromCurrentPlaylist,
    }

    /// <summary>
    /// How adding tracks to a playlist ended.
    /// </summary>
    public enum PlaylistMemberAddStatus
    {
        Added,
        Cancelled,
        Failed,
        MemberCountExceeded,
        PlaylistCreationFailed,
    }

    /// <summary>
    /// The track whose details are asked for.
    /// </summary>
    internal class DetailOperationEventHandlerArgs : EventArgs
    {
        public DetailOperationEventHandlerArgs(string mediaId)
        {
            MediaId = mediaId;
        }

        public string MediaId { get; }
    }

    internal class PlaylistMemberAddEventArgs : EventArgs
    {
        public PlaylistMemberAddEventArgs(PlaylistMemberAddStatus status)
        {
            PlaylistAddStatus = status;
        }

        public PlaylistMemberAddStatus PlaylistAddStatus { get; }
    }

    /// <summary>
    /// A content view opened a page (album, artist or playlist); the main view reads its title
    /// from the content view.
    /// </summary>
    internal class SubContentViewAddEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A list asks for a select view: the operation, the list whose items are offered (a
    /// ListViewModel of tracks, albums, artists or playlists) and the open playlist, if any.
    /// </summary>
    internal class OperationViewAddEventArgs : EventArgs
    {
        public OperationViewAddEventArgs(OperationViewType viewType, object listViewModel, int playlistId = -1)
        {
            ViewType = viewType;
            ListViewModel = listViewModel;
            PlaylistId = playlistId;
        }

        public OperationViewType ViewType { get; }

        public object ListViewModel { get; }

        public int PlaylistId { get; }
    }
}
