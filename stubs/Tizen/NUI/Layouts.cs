// Stand-in for the toolkit's layouts: they keep their own settings; nothing is measured or placed,
// so the per-child settings the code gives are taken and dropped.
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public class LayoutItem
    {
        public Extents Padding { get; set; }
        public Extents Margin { get; set; }
    }

    public class LayoutGroup : LayoutItem
    {
    }

    public static class LayoutParamPolicies
    {
        public const int WrapContent = -2;
        public const int MatchParent = -1;
    }

    public class LinearLayout : LayoutGroup
    {
        public enum Orientation
        {
            Horizontal,
            Vertical,
        }

        public Orientation LinearOrientation { get; set; }
        public Size2D CellPadding { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
    }

    public class RelativeLayout : LayoutGroup
    {
        public enum Alignment
        {
            Start,
            Center,
            End,
        }

        /// <summary>
        /// Each of these setters has an empty body in this stub, so the view keeps no target,
        /// offset, alignment or fill, unlike Tizen NUI, which stores them on the view for the
        /// relative layout to use.
        /// </summary>
        public static void SetLeftTarget(View view, View reference) { }
        public static void SetRightTarget(View view, View reference) { }
        public static void SetBottomTarget(View view, View reference) { }
        public static void SetLeftRelativeOffset(View view, float value) { }
        public static void SetRightRelativeOffset(View view, float value) { }
        public static void SetBottomRelativeOffset(View view, float value) { }
        public static void SetHorizontalAlignment(View view, Alignment alignment) { }
        public static void SetVerticalAlignment(View view, Alignment alignment) { }
        public static void SetFillHorizontal(View view, bool fill) { }
        public static void SetFillVertical(View view, bool fill) { }
    }

    public class FlexLayout : LayoutGroup
    {
        public enum FlexDirection
        {
            Column,
            Row,
        }

        public enum FlexJustification
        {
            FlexStart,
        }

        public enum AlignmentType
        {
            FlexStart,
            Center,
        }

        public FlexDirection Direction { get; set; }
        public FlexJustification Justification { get; set; }
        public AlignmentType ItemsAlignment { get; set; }

        /// <summary>
        /// Flex grow and shrink are dropped here, unlike Tizen NUI, which stores them on the view
        /// for the flex layout.
        /// </summary>
        public static void SetFlexGrow(View view, float value) { }
        public static void SetFlexShrink(View view, float value) { }
    }
}
