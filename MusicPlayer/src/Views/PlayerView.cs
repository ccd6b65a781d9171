/*
 * Builds the full player as a vertical stack bound to the PlayerViewModel it is given: art, title
 * and artist labels, a row with elapsed time, seek slider and length, and a row of six buttons.
 * Labels and icons update through bindings, but the slider and the background are set by hand. The
 * view listens to the view model's PropertyChanged, refreshing the slider on progress or duration
 * changes and recolouring the background when the thumbnail path changes. ShowView brings both up
 * to date before showing, and seeking reports the slider's value only when a drag ends.
 */
using System.ComponentModel;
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
    /// The full player over the library: the track's art, title and artist, its position on a
    /// seek slider, and the shuffle, previous, play/pause, next, repeat and details buttons. The
    /// background takes the art's dominant colour. The back key raises BackKeyPressed.
    /// </summary>
    internal class PlayerView : View
    {
        /// <summary>
        /// Kept so the slider and background updates can read the view model's values outside the
        /// bindings.
        /// </summary>
        private readonly PlayerViewModel viewModel;
        private readonly Slider slider;

        public PlayerView(PlayerViewModel viewModel)
        {
            this.viewModel = viewModel;
            BindingContext = viewModel;
            StyleName = "AppBackground";
            ThemeChangeSensitive = true;
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
                HorizontalAlignment = HorizontalAlignment.Center,
                Padding = new Extents(64, 64, 40, 40).SpToPx(),
            };

            var art = new ImageView()
            {
                WidthSpecification = 520.SpToPx(),
                HeightSpecification = 520.SpToPx(),
            };
            art.SetBinding(ImageView.ResourceUrlProperty, nameof(PlayerViewModel.ThumbnailPath));
            Add(art);

            Add(CreateLabel(nameof(PlayerViewModel.TrackName), 40));
            Add(CreateLabel(nameof(PlayerViewModel.ArtistName), 28));

            var progress = CreateRow();
            progress.Add(CreateLabel(nameof(PlayerViewModel.PlayingTime), 24));
            slider = new Slider()
            {
                Name = "Seek",
                WidthSpecification = 1200.SpToPx(),
                MinValue = 0,
            };
            // Only the end of a drag seeks, so the positions passed while sliding are not sent to
            // the view model.
            slider.SlidingFinished += (s, e) => viewModel.SetPlaybackPosition(e.CurrentValue);
            progress.Add(slider);
            progress.Add(CreateLabel(nameof(PlayerViewModel.TrackLength), 24));
            Add(progress);

            var controls = CreateRow();
            // Buttons given an icon property follow it through a binding, and those given null get
            // a fixed icon named after the button; each click calls the view model method passed
            // with it.
            controls.Add(CreateButton("Shuffle", nameof(PlayerViewModel.ShuffleButtonIcon), viewModel.ShuffleChanged));
            controls.Add(CreateButton("Previous", null, viewModel.PlayPrevious));
            controls.Add(CreateButton("PlayPause", nameof(PlayerViewModel.PlayButtonIcon), viewModel.PlayingStatusChanged));
            controls.Add(CreateButton("Next", null, viewModel.PlayNext));
            controls.Add(CreateButton("Repeat", nameof(PlayerViewModel.RepeatButtonIcon), viewModel.RepeatChanged));
            controls.Add(CreateButton("Details", null, viewModel.ShowTrackDetails));
            Add(controls);

            // From here on every progress, duration or thumbnail change reaches
            // OnViewModelPropertyChanged, also while the view is hidden.
            viewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        public void ShowView()
        {
            // Both are refreshed here, so the slider and colour match the current track when the
            // view appears.
            UpdateSlider();
            UpdateBackground();
            Show();
        }

        public void HideView()
        {
            Hide();
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Either change resets both range and position; other property names are left to the
            // bindings.
            if (e.PropertyName == nameof(PlayerViewModel.PlayingProgress) || e.PropertyName == nameof(PlayerViewModel.TrackDuration))
            {
                UpdateSlider();
            }
            else if (e.PropertyName == nameof(PlayerViewModel.ThumbnailPath))
            {
                UpdateBackground();
            }
        }

        private void UpdateSlider()
        {
            // The range is the track's duration and the value its progress, so with a duration of
            // 120 and progress of 30 the knob sits a quarter along the slider.
            slider.MaxValue = viewModel.TrackDuration;
            slider.CurrentValue = viewModel.PlayingProgress;
        }

        /// <summary>
        /// Callers do not await this, so ShowView and the property handler go on while the palette
        /// is extracted.
        /// </summary>
        private async void UpdateBackground()
        {
            // With no thumbnail there is nothing to extract, and the previous background colour
            // stays.
            if (viewModel.ThumbnailPath == null)
            {
                return;
            }
            var palette = await ColorExtractor.GetPaletteAsync(viewModel.ThumbnailPath);
            var swatch = palette?.GetDominantSwatch();
            // The palette may be null or have no dominant swatch, and the view may have been
            // disposed during the await; in any of these cases the colour is left alone.
            if (swatch != null && !Disposed)
            {
                BackgroundColor = swatch.GetRgb();
            }
        }

        private static View CreateRow()
        {
            return new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 120.SpToPx(),
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    CellPadding = new Size2D(40, 0),
                },
            };
        }

        private static TextLabel CreateLabel(string path, int size)
        {
            var label = new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = size.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                HorizontalAlignment = HorizontalAlignment.Center,
                Ellipsis = true,
            };
            // path names a PlayerViewModel property, such as PlayingTime or TrackLength in the
            // progress row.
            label.SetBinding(TextLabel.TextProperty, path);
            return label;
        }

        /// <summary>
        /// An icon button; its icon follows the view model's icon property, or is named after it.
        /// </summary>
        private static Button CreateButton(string name, string iconPath, System.Action clicked)
        {
            var button = new Button()
            {
                Name = name,
                Size2D = new Size2D(72, 72).SpToPx(),
            };
            if (iconPath != null)
            {
                button.SetBinding(Button.IconURLProperty, iconPath);
            }
            else
            {
                // The fixed icon is the lower-cased button name in the image folder: "Details"
                // gives GetImagePath() followed by "details.png".
                button.IconURL = Resources.GetImagePath() + name.ToLowerInvariant() + ".png";
            }
            // clicked is a view model method such as PlayNext, called with no arguments on each
            // click.
            button.Clicked += (s, e) => clicked();
            return button;
        }
    }
}
