/*
 * Builds a header row for a recycler list with a back button and a title label side by side. The
 * button's command and the label's text both come from bindings, so they depend on the
 * BindingContext the host gives this item. Disposal clears that context before releasing the two
 * child views.
 */
using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// This is Custom title item to display details of selected album in Image View.
    /// </summary>
    class CustomTitleItem : RecyclerViewItem
    {
        private TextLabel albumTitle;
        private Button backButton;

        public CustomTitleItem()
        {
            // initializes the objects and layouts the UI.
            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = AppCommon.customItemHeight;
            Margin = AppCommon.titleMargin;
            BackgroundColor = Color.Transparent;
            ThemeChangeSensitive = true;

            // CustomTitleItem Layout
            Layout = new RelativeLayout();

            // Back icon image
            var backImage = new ImageView
            {
                StyleName = "BackIcon",
            };

            // Back button
            backButton = new Button
            {
                Size2D = AppCommon.buttonSize,
                CornerRadius = AppCommon.itemCornerRadius,
                Margin = AppCommon.backButtonMargin,
                IsSelectable = false,
                IsEnabled = true,
                BackgroundColor = Color.Transparent
            };
            backButton.Add(backImage);
            // The command is looked up in the item's BindingContext, so the button does nothing
            // until that context provides BackButtonCommand.
            backButton.SetBinding(Button.CommandProperty, "BackButtonCommand");
            RelativeLayout.SetVerticalAlignment(backButton, RelativeLayout.Alignment.Center);

            // Album title
            albumTitle = new TextLabel
            {
                StyleName = "ItemText",
                PixelSize = (24.SpToPx()),
                HorizontalAlignment = HorizontalAlignment.Begin,
                BackgroundColor = Color.Transparent
            };
            albumTitle.SetBinding(TextLabel.TextProperty, "AlbumName");
            // The label's left edge is tied to the button's right edge with offset 1.0, so the
            // title always starts just after the back button.
            RelativeLayout.SetLeftTarget(albumTitle, backButton);
            RelativeLayout.SetLeftRelativeOffset(albumTitle, 1.0f);
            RelativeLayout.SetVerticalAlignment(albumTitle, RelativeLayout.Alignment.Center);

            Add(backButton);
            Add(albumTitle);
        }

        protected override void Dispose(DisposeTypes type)
        {
            // This log line runs before the Disposed check, so a repeated Dispose call still
            // writes a log line.
            Tizen.Log.Info("SettingWallpaper", "customTitleItem disposed :  " + Disposed.ToString());
            // Check whether the Dispose method is already called or not.
            if (Disposed)
            {
                return;
            }

            // The children are disposed only on explicit disposal. Implicit disposal skips
            // straight to the base cleanup.
            if (type == DisposeTypes.Explicit)
            {
                // Dispose the managed objects.
                BindingContext = null;
                backButton?.Dispose();
                backButton = null;
                albumTitle?.Dispose();
                albumTitle = null;
            }
            base.Dispose(type);
        }
    }
}
