/*
 * The albums tab: each media-database album becomes a row with its art, name and artist, and a
 * tapped album opens its own track page.
 */
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Models;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The albums tab; a tapped album opens its page.
    /// </summary>
    internal class AlbumsView : LibraryContentView<MusicAlbum>
    {
        public AlbumsView() : base(LinearItemTemplate(nameof(MusicAlbum.AlbumArtPath), nameof(MusicAlbum.AlbumName), nameof(MusicAlbum.ArtistName)))
        {
            ResetViewModel();
        }

        protected override IEnumerable<MusicAlbum> LoadItems() => AlbumDataProvider.GetAlbumList().Select(a => new MusicAlbum(a));

        /// <summary>
        /// One album gets the singular title; any other count, zero included, gets the plural.
        /// </summary>
        protected override string CountTitle(int count) => count == 1 ? "IDS_ALBUM" : "IDS_ALBUMS";

        protected override void OnItemSelected(MusicAlbum item) => OpenPage(new AlbumDetailView(item));
    }
}
