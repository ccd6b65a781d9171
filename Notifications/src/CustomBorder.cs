/*
 * Adds a custom window frame: a colored, rounded border with a bottom bar holding minimize,
 * maximize, close and resize-corner icons. CreateBorderView keeps the border view that later theme
 * and resize events recolor. CreateBottomBorderView builds the icons and wires touch,
 * screen-reader activation and spoken names. The icon touch handlers are removed when a window
 * move starts and added back when it completes. On each resize the corners are reapplied and the
 * maximize icon is swapped to match the window state.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Notifications
{
    class CustomBorder : DefaultBorder
    {

        /// <summary>
        /// Bottom-bar icons, null until CreateBottomBorderView runs; UpdateIcons checks
        /// maximalizeIcon for that case.
        /// </summary>
        ImageView minimalizeIcon;
        ImageView maximalizeIcon;
        ImageView closeIcon;
        ImageView leftCornerIcon;
        /// <summary>
        /// Border view passed to CreateBorderView; OnResized and UpdateIcons return early while it
        /// is null.
        /// </summary>
        View borderView;

        /// <summary>
        /// Sizes are in scale-independent units and are converted with SpToPx where used.
        /// BorderCornerRadius is used both as the bottom bar's right padding and as the border's
        /// corner radius.
        /// </summary>
        const int BorderThickness = 4;
        const int BottomViewHeight = 48;
        const int BorderCornerRadius = 24;
        static Size2D IconSize = new Size2D(48, 48);


        public CustomBorder() : base()
        {
            // Sets the smallest frame size the border allows, 704 by 436.
            MinSize = new Size2D(704, 436);
        }

        /// <summary>
        /// Only platform theme changes repaint the border, and only once CreateBorderView has
        /// stored a view.
        /// </summary>
        void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            //Check if platform theme changed
            if (e.IsPlatformThemeChanged)
            {
                if (borderView != null)
                {
                    borderView.BackgroundColor = Common.AppConstants.BorderBackgroundColor;
                }
            }
        }

        public override void CreateBorderView(View borderView)
        {
            if (borderView == null)
                return;
            this.borderView = borderView;
            // Subscribes after the view is stored so that later theme changes have a view to
            // recolor.
            ThemeManager.ThemeChanged += OnThemeChanged;
            borderView.BackgroundColor = Common.AppConstants.BorderBackgroundColor;
        }

        public override void OnCreated(View borderView)
        {
            base.OnCreated(borderView);
        }

        /// <summary>
        /// Returns false without building anything when no view is given; otherwise it fills the
        /// bar and returns true.
        /// </summary>
        public override bool CreateBottomBorderView(View bottomView)
        {
            if (bottomView == null)
                return false;

            //To set bottom border line boundary
            BorderLineThickness = (uint)(BorderThickness.SpToPx());
            bottomView.HeightSpecification = BottomViewHeight.SpToPx();
            // Padding of one corner radius on the right insets the icon row from the right edge.
            bottomView.Layout = new RelativeLayout()
            {
                Padding = new Extents(0, BorderCornerRadius, 0, 0).SpToPx(),
            };

            minimalizeIcon = new ImageView()
            {
               Size2D = IconSize.SpToPx(),
               ResourceUrl = Common.Resources.GetImagePath() + "/minimalize.png",
                AccessibilityHighlightable = true
            };

            maximalizeIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Common.Resources.GetImagePath() + "/maximalize.png",
                AccessibilityHighlightable = true
            };

            closeIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Common.Resources.GetImagePath() + "/close.png",
                AccessibilityHighlightable = true
            };

            leftCornerIcon = new ImageView()
            {
                Size2D = IconSize.SpToPx(),
                ResourceUrl = Common.Resources.GetImagePath() + "/leftCorner.png",
                AccessibilityHighlightable = true
            };


            // Icons are chained from the right: closeIcon sits at the right edge (offset 1.0 with
            // End alignment), maximalizeIcon ends where closeIcon starts, and minimalizeIcon ends
            // where maximalizeIcon starts. leftCornerIcon gets no relative settings and keeps the
            // layout defaults.
            RelativeLayout.SetRightTarget(minimalizeIcon, maximalizeIcon);
            RelativeLayout.SetRightRelativeOffset(minimalizeIcon, 0.0f);
            RelativeLayout.SetHorizontalAlignment(minimalizeIcon, RelativeLayout.Alignment.End);

            RelativeLayout.SetRightTarget(maximalizeIcon, closeIcon);
            RelativeLayout.SetRightRelativeOffset(maximalizeIcon, 0.0f);
            RelativeLayout.SetHorizontalAlignment(maximalizeIcon, RelativeLayout.Alignment.End);

            RelativeLayout.SetRightRelativeOffset(closeIcon, 1.0f);
            RelativeLayout.SetHorizontalAlignment(closeIcon, RelativeLayout.Alignment.End);


            bottomView.Add(leftCornerIcon);
            bottomView.Add(minimalizeIcon);
            bottomView.Add(maximalizeIcon);
            bottomView.Add(closeIcon);

            //Enable TouchEvents for buttons
            minimalizeIcon.TouchEvent += OnMinimizeIconTouched;
            // These touch handlers are inherited from DefaultBorder; OnRequestMove and
            // OnMoveCompleted remove and re-add exactly these four.
            maximalizeIcon.TouchEvent += OnMaximizeIconTouched;
            closeIcon.TouchEvent += OnCloseIconTouched;
            leftCornerIcon.TouchEvent += OnLeftBottomCornerIconTouched;

            // Screen-reader activation calls the window actions directly instead of going through
            // the touch handlers; leftCornerIcon gets a spoken name but no activation action.
            minimalizeIcon.AccessibilityActivated += (s, e) =>
            {
                MinimizeBorderWindow();
            };

            maximalizeIcon.AccessibilityActivated += (s, e) =>
            {
                MaximizeBorderWindow();
            };

            closeIcon.AccessibilityActivated += (s, e) =>
            {
                CloseBorderWindow();
            };

            minimalizeIcon.AccessibilityNameRequested += (s,e) => {
                    e.Name = "Minimize";
            };

            maximalizeIcon.AccessibilityNameRequested +=  (s,e) => {
                    e.Name = "Maximize";
            };

            closeIcon.AccessibilityNameRequested +=   (s, e) => {
                    e.Name = "Close";
            };

            leftCornerIcon.AccessibilityNameRequested +=  (s, e) => {
                    e.Name = "Resize";
            };

            // Readers announce only the names set above.
            minimalizeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            maximalizeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            closeIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);
            leftCornerIcon.SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes.Name);

            return true;
        }

        /// <summary>
        /// Does nothing before CreateBorderView has run. Otherwise the base handles the resize
        /// first, and then the color, corners and maximize icon are reapplied.
        /// </summary>
        public override void OnResized(int width, int height)
        {
            if (borderView == null)
                return;
            base.OnResized(width, height);
            borderView.BackgroundColor = Common.AppConstants.BorderBackgroundColor;
            UpdateIcons();
        }

        /// <summary>
        /// While a move is in progress, touches on the icons do not reach their handlers;
        /// OnMoveCompleted adds the handlers back.
        /// </summary>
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
            //Enable TouchEvents for buttons
            minimalizeIcon.TouchEvent += OnMinimizeIconTouched;
            maximalizeIcon.TouchEvent += OnMaximizeIconTouched;
            closeIcon.TouchEvent += OnCloseIconTouched;
            leftCornerIcon.TouchEvent += OnLeftBottomCornerIconTouched;
        }

        /// <summary>
        /// Applies an absolute corner radius in pixels, even when no icons were built. It then
        /// picks the maximize image from the window state: smallwindow.png when maximized,
        /// maximalize.png otherwise.
        /// </summary>
        void UpdateIcons()
        {
            if (BorderWindow == null || borderView == null)
                return;

            borderView.CornerRadiusPolicy = VisualTransformPolicyType.Absolute;
            borderView.CornerRadius = BorderCornerRadius.SpToPx();

            if (maximalizeIcon == null)
            {
                return;
            }

            if (BorderWindow.IsMaximized())
            {
                maximalizeIcon.ResourceUrl = Common.Resources.GetImagePath() + "/smallwindow.png";
            }
            else
            {
                maximalizeIcon.ResourceUrl = Common.Resources.GetImagePath() + "/maximalize.png";
            }
        }
    }
}
