// Stand-in for the toolkit's layouts: they keep their settings and the per-child settings the code
// gives them; nothing is measured or placed.
using System.Runtime.CompilerServices;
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

    internal class ChildSettings
    {
        private static readonly ConditionalWeakTable<View, global::System.Collections.Generic.Dictionary<string, object>> table =
            new ConditionalWeakTable<View, global::System.Collections.Generic.Dictionary<string, object>>();

        public static void Set(View view, string key, object value) => table.GetOrCreateValue(view)[key] = value;

        public static T Get<T>(View view, string key) => table.GetOrCreateValue(view).TryGetValue(key, out object v) ? (T)v : default;
    }

    public class LinearLayout : LayoutGroup
    {
        public enum Orientation
        {
            Horizontal,
            Vertical,
        }

        public enum Alignment
        {
            Begin,
            End,
            CenterHorizontal,
            Top,
            Bottom,
            CenterVertical,
            Center,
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

        public static void SetLeftTarget(View view, View reference) => ChildSettings.Set(view, "LeftTarget", reference);
        public static void SetRightTarget(View view, View reference) => ChildSettings.Set(view, "RightTarget", reference);
        public static void SetBottomTarget(View view, View reference) => ChildSettings.Set(view, "BottomTarget", reference);
        public static void SetLeftRelativeOffset(View view, float value) => ChildSettings.Set(view, "LeftRelativeOffset", value);
        public static void SetRightRelativeOffset(View view, float value) => ChildSettings.Set(view, "RightRelativeOffset", value);
        public static void SetBottomRelativeOffset(View view, float value) => ChildSettings.Set(view, "BottomRelativeOffset", value);
        public static void SetHorizontalAlignment(View view, Alignment alignment) => ChildSettings.Set(view, "HorizontalAlignment", alignment);
        public static void SetVerticalAlignment(View view, Alignment alignment) => ChildSettings.Set(view, "VerticalAlignment", alignment);
        public static void SetFillHorizontal(View view, bool fill) => ChildSettings.Set(view, "FillHorizontal", fill);
        public static void SetFillVertical(View view, bool fill) => ChildSettings.Set(view, "FillVertical", fill);
    }

    public class AbsoluteLayout : LayoutGroup
    {
    }

    public class GridLayout : LayoutGroup
    {
        public int Rows { get; set; }
    }

    public class FlexLayout : LayoutGroup
    {
        public enum FlexDirection
        {
            Column,
            ColumnReverse,
            Row,
            RowReverse,
        }

        public enum FlexJustification
        {
            FlexStart,
            Center,
            FlexEnd,
            SpaceBetween,
            SpaceAround,
            SpaceEvenly,
        }

        public enum AlignmentType
        {
            Auto,
            FlexStart,
            Center,
            FlexEnd,
            Stretch,
        }

        public FlexDirection Direction { get; set; }
        public FlexJustification Justification { get; set; }
        public AlignmentType Alignment { get; set; }
        public AlignmentType ItemsAlignment { get; set; }

        public static void SetFlexGrow(View view, float value) => ChildSettings.Set(view, "FlexGrow", value);
        public static void SetFlexShrink(View view, float value) => ChildSettings.Set(view, "FlexShrink", value);
    }

    public class Rotation
    {
    }
}
