/*
 * Builds the picker's header row: a title label pinned to the start and an Add button pinned to
 * the end of a relative layout, with sizes, padding and margin converted from scaled units to
 * pixels. The colours come from the theme-dependent constants. UpdateTheme applies them once at
 * construction and again on each platform theme change, and an explicit dispose drops that
 * subscription.
 */
using Apps.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace Apps.Views
{
    /// <summary>
    /// Header of the picker: the title on the left and the Add button, whose command and enabled
    /// state the picker binds to the view model.
    /// </summary>
    internal class SelectAppsViewHeader : RecyclerViewItem
    {
        public SelectAppsViewHeader()
        {
            ThemeChangeSensitive = true;
            HeightSpecification = 64.SpToPx();
            Padding = AppConstants.HeaderPadding.SpToPx();
            Margin = AppConstants.HeaderMargin.SpToPx();
            Layout = new RelativeLayout();

            TitleLabel = new TextLabel()
            {
                TranslatableText = "IDS_ALL_APPS",
                PixelSize = 24.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = AppConstants.AllNormalFontStyle,
            };
            Add(TitleLabel);
            RelativeLayout.SetHorizontalAlignment(TitleLabel, RelativeLayout.Alignment.Start);

            // The button starts disabled because nothing is ticked when the picker opens.
            AddButton = new Button()
            {
                Size2D = AppConstants.PopupButtonSize.SpToPx(),
                Text = "Add",
                IsEnabled = false,
            };
            AddButton.TextLabel.PixelSize = 24.SpToPx();
            Add(AddButton);
            RelativeLayout.SetHorizontalAlignment(AddButton, RelativeLayout.Alignment.End);

            // This must come after both controls are created, because UpdateTheme writes to each
            // of them. Without this first call they would keep their default colours until the
            // first theme change.
            UpdateTheme();
            ThemeManager.ThemeChanged += OnHeaderThemeChanged;
        }

        public TextLabel TitleLabel { get; private set; }

        /// <summary>Hands the ticked apps on; enabled while one is ticked.</summary>
        public Button AddButton { get; private set; }

        private void OnHeaderThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            TitleLabel.TextColor = AppConstants.AppsTextColor;
            AddButton.BackgroundColor = AppConstants.FillButtonColor;
            AddButton.TextColor = AppConstants.FillButtonTextColor;
        }

        protected override void Dispose(DisposeTypes type)
        {
            // A repeated Dispose returns here, so the handler is removed and the base is disposed
            // only once.
            if (Disposed)
            {
                return;
            }

            // ThemeChanged is a static event, so it keeps this header reachable until the handler
            // is removed.
            if (type == DisposeTypes.Explicit)
            {
                ThemeManager.ThemeChanged -= OnHeaderThemeChanged;
            }
            base.Dispose(type);
        }
    }
}
