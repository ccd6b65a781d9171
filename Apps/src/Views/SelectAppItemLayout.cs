/*
 * Builds one cell of the app selection grid: an icon on a rounded square, a name label below it,
 * and a checkbox over the icon's top-right corner. SelectAppsView creates these cells through its
 * item template and binds the label text, icon URL and checkbox state to each item. The checkbox
 * is disabled, so selection comes from the collection view and the checkbox only displays it.
 * Theme colors are applied at construction and on every theme change until explicit disposal
 * unsubscribes.
 */
using Tizen;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Apps.Common;

namespace Apps.Views
{
    internal class SelectAppItemLayout : RecyclerViewItem
    {
        public TextLabel Label { get; private set; }
        public ImageView Icon { get; private set; }
        public View IconBackground { get; private set; }
        public CheckBox SelectButton { get; private set; }

        private View baseView;

        public SelectAppItemLayout()
        {
            BackgroundColor = Color.Transparent;
            // 126 wide is the inner view's 120 plus 3 of padding on each side; 160 high is its 136
            // plus the 24 bottom padding.
            WidthSpecification = 126.SpToPx();
            HeightSpecification = 160.SpToPx();
            Layout = new LinearLayout()
            {
                Padding = new Extents(3, 3, 0, 24).SpToPx(),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Center,
            };

            // Its 8 left and 8 right padding around the 104-wide icon background give exactly the
            // 120 width.
            baseView = new View()
            {
                ThemeChangeSensitive = true,
                BackgroundColor = Color.Transparent,
                WidthSpecification = 120.SpToPx(),
                HeightSpecification = 136.SpToPx(),
                Layout = new RelativeLayout()
                {
                    Padding = new Extents(8, 8, 0, 2).SpToPx(),
                }
            };

            Add(baseView);

            // The icon is centered on this rounded square, and MaximumSize keeps it within the
            // same 104 x 104.
            IconBackground = new View()
            {
                CornerRadius = 12.SpToPx(),
                WidthSpecification = 104.SpToPx(),
                HeightSpecification = 104.SpToPx(),
                Layout = new LinearLayout()
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                }
            };


            baseView.Add(IconBackground);
            RelativeLayout.SetHorizontalAlignment(IconBackground, RelativeLayout.Alignment.Center);
            // Start places the icon square at the top of the inner view, and End places the label
            // at its bottom.
            RelativeLayout.SetVerticalAlignment(IconBackground, RelativeLayout.Alignment.Start);

            Icon = new ImageView() { MaximumSize = new Size2D(104, 104).SpToPx() };
            IconBackground.Add(Icon);

            Label = new TextLabel
            {
                ThemeChangeSensitive = true,
                FontFamily = "BreezeSans",
                PixelSize = 16.SpToPx(),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };

            baseView.Add(Label);
            RelativeLayout.SetHorizontalAlignment(Label, RelativeLayout.Alignment.Center);
            RelativeLayout.SetVerticalAlignment(Label, RelativeLayout.Alignment.End);

            ButtonStyle style = new ButtonStyle()
            {
                Size = AppConstants.CheckboxSize.SpToPx(),
                Margin = new Extents(8, 8, 8, 8).SpToPx(),
                BackgroundColor = Color.Transparent,
                Icon = new ImageViewStyle()
                {
                    Size = AppConstants.CheckboxSize.SpToPx(),
                }
            };

            // Disabled so taps go to the cell, which handles selection; the checkbox only reflects
            // the bound IsSelected value.
            SelectButton = new CheckBox(style)
            {
                IsSelected = false,
                IsEnabled = false,
            };

            baseView.Add(SelectButton);
            // With offset 1 and End alignment, the checkbox's right edge lines up with the icon
            // square's right edge, and its 8 margin insets it from that corner.
            RelativeLayout.SetRightTarget(SelectButton, IconBackground);
            RelativeLayout.SetRightRelativeOffset(SelectButton, 1);
            RelativeLayout.SetHorizontalAlignment(SelectButton, RelativeLayout.Alignment.End);

            AllowOnlyOwnTouch = true;
            // UpdateTheme must run after Label and SelectButton exist, because it writes to both.
            UpdateTheme();
            ThemeManager.ThemeChanged += OnAppsItemThemeChanged;
        }

        private void OnAppsItemThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            Label.TextColor = AppConstants.AppsTextColor;
            // Only the Disabled and DisabledSelected states get images, since the checkbox is
            // never enabled.
            SelectButton.IconURLSelector = new StringSelector
            {
                DisabledSelected = AppConstants.DisabledSelectedCheckboxURL,
                Disabled = AppConstants.DisabledCheckboxURL
            };
        }

        protected override void Dispose(DisposeTypes type)
        {
            // Guards against a second disposal, when the child fields are already null.
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                //Called by User
                //Release your own managed resources here.
                //You should release all of your own disposable objects here.
                ThemeManager.ThemeChanged -= OnAppsItemThemeChanged;
                // Each child is removed from its parent before it is disposed, innermost first, so
                // no disposed view is left attached to a live parent.
                baseView.Remove(Label);
                Label?.Dispose();
                Label = null;

                baseView.Remove(SelectButton);
                SelectButton.Dispose();
                SelectButton = null;

                IconBackground.Remove(Icon);
                Icon?.Dispose();
                Icon = null;

                baseView.Remove(IconBackground);
                IconBackground?.Dispose();
                IconBackground = null;

                Remove(baseView);
                baseView?.Dispose();
                baseView = null;
            }

            //You must call base.Dispose(type) with given type parameter
            Log.Info("AppsApplication", "Dispose SelectAppItemLayout");
            // The base call runs for both explicit and implicit disposal, and only explicit
            // disposal releases the child views.
            base.Dispose(type);
        }
    }
}
