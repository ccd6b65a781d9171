using System.Collections.Generic;
using MusicPlayer.Models;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The artists tab, with each artist's album and track counts; a tapped artist opens its page.
    /// </summary>
    internal class ArtistsView : LibraryContentView<Artist>
    {
        public ArtistsView() : base(DetailItemTemplate(nameof(Artist.AlbumArtPath), nameof(Artist.ArtistName),
            (nameof(Artist.AlbumCount), false), (nameof(Artist.AlbumTitle), true), (nameof(Artist.TrackCount), false), (nameof(Artist.TrackTitle), true)))
        {
            ResetViewModel();
        }

        protected override IEnumerable<Artist> LoadItems() => ArtistDataProvider.GetArtistList();

        protected override string CountTitle(int count) => count == 1 ? "IDS_ARTIST" : "IDS_ARTISTS";

        protected override void OnItemSelected(Artist item) => OpenPage(new ArtistDetailView(item));
    }
}
