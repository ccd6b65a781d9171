/*
 * Draws a custom window border with a themed, rounded background and a bottom strip holding four
 * icon buttons: minimize, maximize, close and a corner resize icon. The base class calls
 * CreateBorderView first, which stores the border view that OnResized and UpdateIcons rely on.
 * CreateBottomBorderView then builds the icons and wires their touch and accessibility handlers.
 * During a window move the touch handlers are detached in OnRequestMove and attached again in
 * OnMoveCompleted. Each resize rounds the border corners again and swaps the maximize icon's image
 * to match the window's maximized state.
 */
using Apps.Common;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Apps.Views
{
    public class CustomBorder : DefaultBorder
    {
        /// <summary>
        /// Shared by all four icons; each use converts it with SpToPx, so the stored 48 x 48 value
        /// is never changed.
        /// </summary>
        private static Size2D IconSize = new Size2D(48, 48);
        private ImageView minimalizeIcon;
        private ImageView maximalizeIcon;
        private ImageView closeIcon;
        private ImageView leftCornerIcon;
        /// <summary>
        /// Set only in CreateBorderView, so while it is null, resize and theme callbacks do
        /// nothing.
        /// </summary>
        private View borderView;
        private const int BorderThickness = 4;
        private const int BottomViewHeight = 48;
        /// <summary>
        /// Used both as the border's corner radius and as the bottom strip's right padding, so the
        /// close icon stays clear of the rounded corner.
        /// </summary>
        private const int BorderCornerRadius = 24;

        public CustomBorder()
        {
            // Free lets the window be resized in any direction rather than in a fixed way.
            ResizePolicy = Window.BorderResizePolicyType.Free;
        }

        public override void CreateBorderView(View borderView)
        {
            this.borderView = borderView;
            borderView.BackgroundColor = AppConstants.BorderBackgroundColor;
            // The subscription is made here and never removed, so the handler keeps repainting
            // borderView for every later theme change.
            ThemeManager.ThemeChanged += OnThemeChanged;
        }

        private void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            if (borderView == null)
            {
                return;
            }

            borderView.BackgroundColor = AppConstants.BorderBackgroundColor;
        }

        /// <summary>
        /// Returning false when no bottom view is supplied means no icons are created, so the icon
        /// fields stay null.
        /// </summary>
        public override bool CreateBottomBorderView(View bottomView)
        {
            if (bottomView == null)
            {
                return false;
            }

            BorderLineThickness = (uint)BorderThickness.SpToPx();
            bottomView.HeightSpecification = BottomViewHeight.SpToPx();
            bottomView.Layout = new RelativeLayout
            {
                Padding = new Extents(0, BorderCornerRadius, 0, 0).SpToPx(),
            };

            minimalizeIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Resources.GetImagePath() + "/minimalize.png",
                AccessibilityHighlightable = true
            };

            maximalizeIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Resources.GetImagePath() + "/maximalize.png",
                AccessibilityHighlightable = true
            };

            closeIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Resources.GetImagePath() + "/close.png",
                AccessibilityHighlightable = true
            };

            leftCornerIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Resources.GetImagePath() + "/leftCorner.png",
                AccessibilityHighlightable = true
            };

            // The icons are chained from the right: close ends at the parent's right edge,
            // maximize ends where close begins, and minimize ends where maximize begins; offset 0
            // on a target means its left edge.
            RelativeLayout.SetRightTarget(minimalizeIcon, maximalizeIcon);
            RelativeLayout.SetRightRelativeOffset(minimalizeIcon, 0);
            RelativeLayout.SetHorizontalAlignment(minimalizeIcon, RelativeLayout.Alignment.End);

            RelativeLayout.SetRightTarget(maximalizeIcon, closeIcon);
            RelativeLayout.SetRightRelativeOffset(maximalizeIcon, 0);
            RelativeLayout.SetHorizontalAlignment(maximalizeIcon, RelativeLayout.Alignment.End);

            // Offset 1 on the default parent target puts close's right edge at the parent's right
            // edge, just inside the padding of BorderCornerRadius.
            RelativeLayout.SetRightRelativeOffset(closeIcon, 1);
            RelativeLayout.SetHorizontalAlignment(closeIcon, RelativeLayout.Alignment.End);

            // leftCornerIcon has no relative constraints, so it keeps the layout's default
            // placement, apart from the right-aligned chain.
            bottomView.Add(leftCornerIcon);
            bottomView.Add(minimalizeIcon);
            bottomView.Add(maximalizeIcon);
            bottomView.Add(closeIcon);

            // These handlers are inherited from DefaultBorder; the same four are removed and added
            // again around each window move.
            minimalizeIcon.TouchEvent += OnMinimizeIconTouched;
            maximalizeIcon.TouchEvent += OnMaximizeIconTouched;
            closeIcon.TouchEvent += OnCloseIconTouched;
            leftCornerIcon.TouchEvent += OnLeftBottomCornerIconTouched;

            // Screen-reader activation calls the window actions directly, so these buttons work
            // without touch; the resize icon gets no activation handler.
            minimalizeIcon.AccessibilityActivated += (s, e) => { MinimizeBorderWindow(); };
            maximalizeIcon.AccessibilityActivated += (s, e) => { MaximizeBorderWindow(); };
            closeIcon.AccessibilityActivated += (s, e) => { CloseBorderWindow(); };

            minimalizeIcon.AccessibilityNameRequested += (s, e) => { e.Name = "Minimize"; };
            maximalizeIcon.AccessibilityNameRequested += (s, e) => { e.Name = "Maximize"; };
            closeIcon.AccessibilityNameRequested += (s, e) => { e.Name = "Close"; };
            leftCornerIcon.AccessibilityNameRequested += (s, e) => { e.Name = "Resize"; };

            // Only the name set above is read aloud, not any role or state.
            minimalizeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            maximalizeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            closeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            leftCornerIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);

            return true;
        }

        public override void OnResized(int width, int height)
        {
            // Resizes that arrive before CreateBorderView also skip the base handling, not just
            // the icon update.
            if (borderView != null)
            {
                base.OnResized(width, height);
                UpdateIcons();
            }
        }

        public override void OnRequestMove()
        {
            base.OnRequestMove();

            minimalizeIcon.TouchEvent -= OnMinimizeIconTouched;
            maximalizeIcon.TouchEvent -= OnMaximizeIconTouched;
            closeIcon.TouchEvent -= OnCloseIconTouched;
            leftCornerIcon.TouchEvent -= OnLeftBottomCornerIconTouched;
        }

        public override void OnMoveCompleted(int x, int y)
        {
            base.OnMoveCompleted(x, y);

            minimalizeIcon.TouchEvent += OnMinimizeIconTouched;
            maximalizeIcon.TouchEvent += OnMaximizeIconTouched;
            closeIcon.TouchEvent += OnCloseIconTouched;
            leftCornerIcon.TouchEvent += OnLeftBottomCornerIconTouched;
        }

        private void UpdateIcons()
        {
            if (BorderWindow == null || borderView == null)
            {
                return;
            }

            // Absolute makes the radius a fixed pixel value rather than a fraction of the view's
            // size.
            borderView.CornerRadiusPolicy = VisualTransformPolicyType.Absolute;
            borderView.CornerRadius = BorderCornerRadius.SpToPx();

            if (maximalizeIcon == null)
            {
                return;
            }

            // A maximized window shows the restore image, otherwise the maximize image.
            maximalizeIcon.ResourceUrl = Resources.GetImagePath() + (BorderWindow.IsMaximized() ?
                "/smallwindow.png" : "/maximalize.png");
        }
    }
}
