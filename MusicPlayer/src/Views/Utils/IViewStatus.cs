namespace MusicPlayer.Views.Utils
{
    /// <summary>
    /// A library view that can be shown and hidden as its tab is picked.
    /// </summary>
    internal interface IViewStatus
    {
        void ShowView();

        void HideView();
    }
}
