namespace MusicPlayer.Views.Utils
{
    /// <summary>
    /// A page shown over a library view, shown and hidden with it.
    /// </summary>
    internal interface ISubViewStatus
    {
        void ShowSubView();

        void HideSubView();
    }
}
