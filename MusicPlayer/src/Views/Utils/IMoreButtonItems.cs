using Tizen.NUI.Components;

namespace MusicPlayer.Views.Utils
{
    /// <summary>
    /// A view that fills the more-menu with the operations it offers.
    /// </summary>
    internal interface IMoreButtonItems
    {
        void UpdateButtonMoreItems(Menu moreMenu);
    }
}
