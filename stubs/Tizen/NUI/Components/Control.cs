// Stand-in for the toolkit's controls and their styles: a control keeps its command; styles and
// selectors keep their per-state values, and a button shows the value for its current state.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;

namespace Tizen.NUI.Components
{
    public class Control : View
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Control), null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>Sets the control up; a subclass calls it before adding its parts.</summary>
        protected virtual void OnInitialize() { }

        /// <summary>
        /// This stub copies only Size, BackgroundColor, BackgroundImage, Margin, Padding,
        /// IsEnabled, CornerRadius, SizeHeight and MinimumSize, and takes only the Normal value of
        /// each selector. It ignores Position, BorderlineWidth and BorderlineColor, unlike NUI,
        /// whose ApplyStyle applies every property the style sets.
        /// </summary>
        public virtual void ApplyStyle(ViewStyle style)
        {
            if (style == null)
            {
                return;
            }
            if (style.Size != null)
            {
                Size = style.Size;
            }
            if (style.BackgroundColor?.Normal != null)
            {
                BackgroundColor = style.BackgroundColor.Normal;
            }
            if (style.BackgroundImage?.Normal != null)
            {
                BackgroundImage = style.BackgroundImage.Normal;
            }
            Margin = style.Margin ?? Margin;
            Padding = style.Padding ?? Padding;
            if (style.IsEnabled.HasValue)
            {
                IsEnabled = style.IsEnabled.Value;
            }
            if (style.CornerRadius != null)
            {
                CornerRadius = style.CornerRadius;
            }
            if (style.SizeHeight.HasValue)
            {
                SizeHeight = style.SizeHeight.Value;
            }
            MinimumSize = style.MinimumSize ?? MinimumSize;
        }
    }

    public class ControlStyle : ViewStyle
    {
    }

    public class ButtonStyle : ControlStyle
    {
        public TextLabelStyle Text { get; set; } = new TextLabelStyle();
        public ImageViewStyle Icon { get; set; } = new ImageViewStyle();
        public bool? IsSelectable { get; set; }
    }

    public class ClickedEventArgs : EventArgs
    {
    }

    public class SelectedChangedEventArgs : EventArgs
    {
        public bool IsSelected { get; set; }
    }
}

namespace Tizen.NUI.BaseComponents
{
    /// <summary>A value for each state of a control.</summary>
    public class Selector<T>
    {
        public Selector() { }

        public Selector(T value)
        {
            Normal = value;
        }

        public T Normal { get; set; }
        public T Pressed { get; set; }
        public T Focused { get; set; }
        public T Disabled { get; set; }
        public T DisabledSelected { get; set; }

        public static implicit operator Selector<T>(T value) => new Selector<T>(value);

        /// <summary>The value for a state, falling back to Normal where the state has none.</summary>
        public T GetValue(bool enabled, bool selected, bool pressed)
        {
            // Only the disabled and pressed states are picked here and Focused is never chosen,
            // unlike NUI's selectors, which also give a focused value.
            T value = default;
            if (!enabled)
            {
                value = selected ? DisabledSelected : Disabled;
                if (value == null && selected)
                {
                    value = Disabled;
                }
            }
            else if (pressed)
            {
                value = Pressed;
            }
            return value ?? Normal;
        }
    }

    public class ColorSelector : Selector<Color>
    {
    }

    public class StringSelector : Selector<string>
    {
    }

    public class ViewStyle
    {
        public Size Size { get; set; }
        public Selector<Color> BackgroundColor { get; set; }
        public Selector<string> BackgroundImage { get; set; }
        public Extents Margin { get; set; }
        public Extents Padding { get; set; }
        public bool? IsEnabled { get; set; }
        public Vector4 CornerRadius { get; set; }
        public Position Position { get; set; }
        public float? BorderlineWidth { get; set; }
        public Selector<Color> BorderlineColor { get; set; }
        public float? SizeHeight { get; set; }
        public Size2D MinimumSize { get; set; }
    }

    public class ImageViewStyle : ViewStyle
    {
        public Selector<string> ResourceUrl { get; set; }
        public Selector<Color> Color { get; set; }
    }

    public class TextLabelStyle : ViewStyle
    {
        public Selector<string> Text { get; set; }
        public Selector<string> TranslatableText { get; set; }
        public Selector<Color> TextColor { get; set; }
        public Selector<float?> PixelSize { get; set; }
        public Selector<string> FontFamily { get; set; }
        public HorizontalAlignment? HorizontalAlignment { get; set; }
        public VerticalAlignment? VerticalAlignment { get; set; }
        public bool? MultiLine { get; set; }
    }
}
