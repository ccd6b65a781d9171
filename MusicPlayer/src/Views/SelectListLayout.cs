/*
 * Builds a fixed-height selectable list row for a recycler view: a checkbox, an icon, a title and
 * a strip of four subtitle labels, with a thin separator along the bottom. The constructor chains
 * the children in a RelativeLayout. The checkbox sits at the start, the icon is anchored to it,
 * and a text column is anchored to the icon and stretches to the row's right edge. The row holds
 * no data itself; callers fill the exposed labels, icon and checkbox. Explicit disposal detaches
 * and disposes every child, inner labels before the containers that hold them.
 */
using MusicPlayer.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    class SelectListLayout : RecyclerViewItem
    {
        /// <summary>
        /// Checkbox icon side length, and icon width and height, before SpToPx is applied.
        /// </summary>
        private const int BoxSize = 36;
        private const int IconSize = 70;
        private CheckBox checkBox;
        private View itemSeperator;
        private View textView;
        private View subtitleView;

        private TextLabel titleLabel;
        private TextLabel subtitleLabel;
        private TextLabel subtitleLabel2;
        private TextLabel subtitleLabel3;
        private TextLabel subtitleLabel4;
        private ImageView icon;

        public SelectListLayout()
        {
            base.OnInitialize();

            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = 108.SpToPx();

            var root = new RelativeLayout();
            // Side padding is chosen once, at construction: 32 on each side in portrait and 64 in
            // landscape. It is not recalculated if the orientation changes later.
            root.Padding = (DeviceInfo.IsPortrait) ? new Extents(32, 32, 0, 0).SpToPx() : new Extents(64, 64, 0, 0).SpToPx();
            Layout = root;
            BackgroundColor = Color.Transparent;

            checkBox = new CheckBox("CheckBox");
            checkBox.Icon.Opacity = 1.0f;
            checkBox.Icon.Size = new Size2D(BoxSize, BoxSize).SpToPx();
            Add(checkBox);
            RelativeLayout.SetVerticalAlignment(checkBox, RelativeLayout.Alignment.Center);
            RelativeLayout.SetHorizontalAlignment(checkBox, RelativeLayout.Alignment.Start);
            RelativeLayout.SetLeftRelativeOffset(checkBox, 0.0f);

            icon = new ImageView
            {
                WidthSpecification = IconSize.SpToPx(),
                HeightSpecification = IconSize.SpToPx(),
                Margin = new Extents(32, 0, 0, 0).SpToPx(),
            };
            Add(icon);
            // With the checkbox as left target and offset 1.0, the icon's left edge sits on the
            // checkbox's right edge. The icon's 32 left margin then opens the gap between them.
            RelativeLayout.SetLeftTarget(icon, checkBox);
            RelativeLayout.SetLeftRelativeOffset(icon, 1.0f);
            RelativeLayout.SetVerticalAlignment(icon, RelativeLayout.Alignment.Center);

            // The vertical column is 108 tall, matching the row. Its title of 62 plus the subtitle
            // strip of 46 make 62 + 46 = 108, so the two fill it exactly.
            textView = new View
            {
                BackgroundColor = Color.Transparent,
                HeightSpecification = 108.SpToPx(),
                Layout = new LinearLayout
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Extents(32, 0, 0, 0).SpToPx(),
                }
            };
            Add(textView);
            RelativeLayout.SetLeftTarget(textView, icon);
            RelativeLayout.SetLeftRelativeOffset(textView, 1.0f);
            // Left offset 1.0 against the icon and right offset 1.0 with no right target, together
            // with fill-horizontal, stretch the column from the icon's right edge to the row's
            // right edge. Long text is therefore ellipsized instead of overflowing.
            RelativeLayout.SetRightRelativeOffset(textView, 1.0f);
            RelativeLayout.SetVerticalAlignment(textView, RelativeLayout.Alignment.Center);
            RelativeLayout.SetFillHorizontal(textView, true);

            titleLabel = new TextLabel
            {
                StyleName = "ItemLabel",
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 62.SpToPx(),
                PixelSize = 32.SpToPx(),
                FontFamily = "BreezeSans",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                FontStyle = Common.UIFontStyles.NormalLight,
                Ellipsis = true,
            };
            textView.Add(titleLabel);

            subtitleView = new View
            {
                BackgroundColor = Color.Transparent,
                HeightSpecification = 46.SpToPx(),
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Layout = new LinearLayout
                {
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Center,
                    CellPadding = new Size2D(8, 0),
                }
            };
            textView.Add(subtitleView);

            // Must run after subtitleView exists, because the labels are added into it.
            AddSubtitlelabels();

            itemSeperator = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 2.SpToPx(),
                BackgroundColor = UIColors.ItemSeperator,
            };
            Add(itemSeperator);
            // End alignment pins the separator to the bottom of the 108-tall row.
            RelativeLayout.SetVerticalAlignment(itemSeperator, RelativeLayout.Alignment.End);
            IsSelected = false;
        }

        /// <summary>
        /// Creates the four subtitle labels and adds them left to right in field order. The second
        /// and fourth are fixed at 102 wide. The first and third keep the width CreateSubtitleLabel
        /// gives them.
        /// </summary>
        private void AddSubtitlelabels()
        {
            subtitleLabel = CreateSubtitleLabel();
            subtitleLabel2 = CreateSubtitleLabel();
            subtitleLabel3 = CreateSubtitleLabel();
            subtitleLabel4 = CreateSubtitleLabel();
            
            subtitleLabel2.WidthSpecification = 102.SpToPx();
            subtitleLabel4.WidthSpecification = 102.SpToPx();

            subtitleView.Add(subtitleLabel);
            subtitleView.Add(subtitleLabel2);
            subtitleView.Add(subtitleLabel3);
            subtitleView.Add(subtitleLabel4);            
        }

        /// <summary>
        /// Every call returns a new label with the shared subtitle styling: height fills the strip,
        /// text size 24, and ellipsis on.
        /// </summary>
        private TextLabel CreateSubtitleLabel()
        {
            return new TextLabel
            {
                HeightSpecification = LayoutParamPolicies.MatchParent,
                PixelSize = 24.SpToPx(),
                FontFamily = "BreezeSans",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                FontStyle = Common.UIFontStyles.AllNormal,
                Ellipsis = true,
            };
        }

        /// <summary>
        /// These return the live child views so callers can set their contents. After explicit
        /// disposal each of them returns null.
        /// </summary>
        public ImageView Icon => icon;
        public TextLabel TitleLabel => titleLabel;
        public TextLabel SubtitleLabel => subtitleLabel;
        public TextLabel SubtitleLabel2 => subtitleLabel2;
        public TextLabel SubtitleLabel3 => subtitleLabel3;
        public TextLabel SubtitleLabel4 => subtitleLabel4;

        public CheckBox Checkbox => checkBox;

        /// <summary>
        /// The Disposed check makes repeated calls return at once. Only explicit disposal tears
        /// down the children; other dispose types go straight to the base class.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                Remove(itemSeperator);
                itemSeperator?.Dispose();
                itemSeperator = null;

                Remove(checkBox);
                checkBox?.Dispose();
                checkBox = null;

                Remove(icon);
                icon?.Dispose();
                icon = null;

                // Each label is removed from its parent before being disposed. The order matters:
                // textView and subtitleView are dereferenced without a null check in these Remove
                // calls, so they must still exist. That is why they are disposed last,
                // subtitleView before textView.
                textView.Remove(titleLabel);
                titleLabel?.Dispose();
                titleLabel = null;
                
                subtitleView.Remove(subtitleLabel);
                subtitleLabel?.Dispose();
                subtitleLabel = null;

                subtitleView.Remove(subtitleLabel2);
                subtitleLabel2?.Dispose();
                subtitleLabel2 = null;

                subtitleView.Remove(subtitleLabel3);
                subtitleLabel3?.Dispose();
                subtitleLabel3 = null;

                subtitleView.Remove(subtitleLabel4);
                subtitleLabel4?.Dispose();
                subtitleLabel4 = null;

                textView.Remove(subtitleView);
                subtitleView?.Dispose();
                subtitleView = null;

                Remove(textView);
                textView?.Dispose();
                textView = null;
            }
            // The base class runs last, after this row's own children are released.
            base.Dispose(type);
        }
    }
}
