/*
 * Shows a track's details as a heading and one row per field, each row a translated name beside
 * the view model's value. Constructing it also displays it, because the constructor adds it to the
 * window. The back key removes it from the window and disposes it, so each instance is shown once.
 */
using MusicPlayer.Common;
using MusicPlayer.ViewModels;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The details of a track over the player, one row each; it adds itself to the window, and the
    /// back key closes it.
    /// </summary>
    internal class TrackDetailView : View
    {
        public TrackDetailView(TrackDetailViewModel viewModel)
        {
            StyleName = "AppBackground";
            ThemeChangeSensitive = true;
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
                Padding = new Extents(64, 64, 40, 40).SpToPx(),
            };

            // The heading is a text id with no value beside it.
            Add(CreateLabel(40, "IDS_DETAILS", null));
            AddRow("IDS_TITLE", viewModel.TrackTitle);
            AddRow("IDS_ARTIST", viewModel.ArtistName);
            AddRow("IDS_ALBUM", viewModel.AlbumName);
            AddRow("IDS_LENGTH", viewModel.Length);
            AddRow("IDS_FORMAT", viewModel.Format);
            AddRow("IDS_SIZE", viewModel.Size);
            AddRow("IDS_LOCATION", viewModel.Location);

            BackKeyPressed += (s, e) =>
            {
                // Taken out of the window first and then disposed, after which this instance
                // cannot be shown again.
                Window.Instance.Remove(this);
                Dispose();
            };
            // Added to the window only once the heading and every row exist.
            Window.Instance.Add(this);
        }

        private void AddRow(string nameId, string value)
        {
            var row = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 80.SpToPx(),
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    CellPadding = new Size2D(32, 0),
                },
            };
            row.Add(CreateLabel(28, nameId, null));
            // A null value shows as an empty label, so the row is still shown.
            row.Add(CreateLabel(28, null, value ?? string.Empty));
            Add(row);
        }

        private static TextLabel CreateLabel(int size, string translatableText, string text)
        {
            var label = new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = size.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                VerticalAlignment = VerticalAlignment.Center,
            };
            // A text id takes precedence, and the literal text is used only when no id is given.
            if (translatableText != null)
            {
                label.TranslatableText = translatableText;
            }
            else
            {
                label.Text = text;
            }
            return label;
        }
    }
}
