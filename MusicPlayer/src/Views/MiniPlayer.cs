/*
 * Shows the loaded track in a compact bar bound to the PlayerViewModel it is given: the art and
 * the two labels follow the view model's thumbnail, track name and artist name properties, and the
 * button's icon follows its play-button icon. Input goes to the shared playback helper, not the
 * view model. The button toggles playback, and a touch released anywhere on the bar asks the
 * helper to show the full player. ShowView and HideView only show or hide the bar.
 */
using MusicPlayer.Common;
using MusicPlayer.Core;
using MusicPlayer.ViewModels;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The bar under the library while a track is loaded: art, title, artist and a play/pause
    /// button; a tap elsewhere on it opens the full player again.
    /// </summary>
    internal class MiniPlayer : View
    {
        public MiniPlayer(PlayerViewModel viewModel)
        {
            // The children added below take their bindings from this context, so each path passed
            // to SetBinding names a PlayerViewModel property.
            BindingContext = viewModel;
            StyleName = "MiniPlayer";
            ThemeChangeSensitive = true;
            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = 120.SpToPx();
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center,
                Padding = new Extents(64, 64, 0, 0).SpToPx(),
                CellPadding = new Size2D(32, 0),
            };

            var art = new ImageView()
            {
                WidthSpecification = 88.SpToPx(),
                HeightSpecification = 88.SpToPx(),
            };
            art.SetBinding(ImageView.ResourceUrlProperty, nameof(PlayerViewModel.ThumbnailPath));
            Add(art);
            Add(CreateLabel(nameof(PlayerViewModel.TrackName)));
            Add(CreateLabel(nameof(PlayerViewModel.ArtistName)));

            var playButton = new Button()
            {
                Name = "MiniPlayPause",
                Size2D = new Size2D(72, 72).SpToPx(),
            };
            playButton.SetBinding(Button.IconURLProperty, nameof(PlayerViewModel.PlayButtonIcon));
            // Playback is toggled through the helper's singleton, so the bar and the full player
            // drive the same playback state.
            playButton.Clicked += (s, e) => PlaybackHelper.Instance.ChangePlayingStatus();
            Add(playButton);

            TouchEvent += (s, e) =>
            {
                // The handler is called for every touch state, and only the first point's release
                // opens the player, so a press alone does nothing.
                if (e.Touch.GetState(0) == PointStateType.Up)
                {
                    PlaybackHelper.Instance.ShowPlayer();
                }
                // Every touch state is reported as consumed, not only the release.
                return true;
            };
        }

        public void ShowView()
        {
            Show();
        }

        public void HideView()
        {
            Hide();
        }

        private static TextLabel CreateLabel(string path)
        {
            var label = new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = 28.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                VerticalAlignment = VerticalAlignment.Center,
                Ellipsis = true,
            };
            // path is a PlayerViewModel property name such as TrackName, and the label's text
            // follows that property.
            label.SetBinding(TextLabel.TextProperty, path);
            return label;
        }
    }
}
