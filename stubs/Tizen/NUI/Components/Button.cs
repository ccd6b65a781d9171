// Stand-in for the toolkit's buttons, switches and check boxes: a tap on an enabled button raises
// Clicked and runs its Command; a selectable one also flips IsSelected. Its text label and icon
// are parts of the button, shown on the button's own screen line.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;

namespace Tizen.NUI.Components
{
    public class Button : Control
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button), null,
            propertyChanged: (b, o, n) => ((Button)b).TextLabel.Text = (string)n);
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(Button), false,
            propertyChanged: (b, o, n) => ((Button)b).OnSelectedChanged((bool)n));
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(Button), false);
        public static readonly BindableProperty IconURLProperty = BindableProperty.Create(nameof(IconURL), typeof(string), typeof(Button), null,
            propertyChanged: (b, o, n) => ((Button)b).Icon.ResourceUrl = (string)n);

        private bool pressed;

        public Button()
        {
            TextLabel = new TextLabel();
            Icon = new ImageView();
        }

        public Button(ButtonStyle style) : this()
        {
            ApplyStyle(style);
        }

        public Button(string style) : this()
        {
            StyleName = style;
        }

        /// <summary>The button's text part.</summary>
        public TextLabel TextLabel { get; }

        /// <summary>The button's icon part.</summary>
        public ImageView Icon { get; }

        public string Text
        {
            get => TextLabel.Text;
            set => SetValue(TextProperty, value);
        }

        public string TranslatableText
        {
            get => TextLabel.TranslatableText;
            set => TextLabel.TranslatableText = value;
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsSelectable
        {
            get => (bool)GetValue(IsSelectableProperty);
            set => SetValue(IsSelectableProperty, value);
        }

        public string IconURL
        {
            get => Icon.ResourceUrl;
            set => SetValue(IconURLProperty, value);
        }

        public Selector<string> IconURLSelector { get; set; }
        public Selector<Color> TextColorSelector { get; set; }

        public Color TextColor
        {
            get => TextLabel.TextColor;
            set => TextLabel.TextColor = value;
        }

        public float PointSize
        {
            get => TextLabel.PointSize;
            set => TextLabel.PointSize = value;
        }

        /// <summary>
        /// These are stored only and move neither the text label nor the icon, whereas the
        /// toolkit's button aligns its text by TextAlignment.
        /// </summary>
        public HorizontalAlignment TextAlignment { get; set; }
        public HorizontalAlignment ItemHorizontalAlignment { get; set; }
        public VerticalAlignment ItemVerticalAlignment { get; set; }

        public event EventHandler<ClickedEventArgs> Clicked;
        public event EventHandler<SelectedChangedEventArgs> SelectedChanged;

        public override void ApplyStyle(ViewStyle viewStyle)
        {
            base.ApplyStyle(viewStyle);
            if (!(viewStyle is ButtonStyle style))
            {
                return;
            }
            if (style.IsSelectable.HasValue)
            {
                IsSelectable = style.IsSelectable.Value;
            }
            var text = style.Text;
            if (text != null)
            {
                if (text.Text?.Normal != null)
                {
                    Text = text.Text.Normal;
                }
                if (text.TranslatableText?.Normal != null)
                {
                    TextLabel.TranslatableText = text.TranslatableText.Normal;
                }
                if (text.TextColor != null)
                {
                    TextColorSelector = text.TextColor;
                    // Only the Normal color is applied, and the stored selector is not read again.
                    // The text keeps that color in every state, where the toolkit's button changes
                    // it with pressed, selected or disabled state.
                    TextLabel.TextColor = text.TextColor.Normal;
                }
                if (text.PixelSize?.Normal != null)
                {
                    TextLabel.PixelSize = text.PixelSize.Normal.Value;
                }
                if (text.FontFamily?.Normal != null)
                {
                    TextLabel.FontFamily = text.FontFamily.Normal;
                }
                TextLabel.MultiLine = text.MultiLine ?? TextLabel.MultiLine;
            }
            var icon = style.Icon;
            if (icon?.ResourceUrl != null)
            {
                IconURLSelector = icon.ResourceUrl;
                if (icon.ResourceUrl.Normal != null)
                {
                    Icon.ResourceUrl = icon.ResourceUrl.Normal;
                }
            }
            if (icon?.Size != null)
            {
                Icon.Size = icon.Size;
            }
        }

        private void OnSelectedChanged(bool selected)
        {
            SelectedChanged?.Invoke(this, new SelectedChangedEventArgs { IsSelected = selected });
        }

        /// <summary>A tap: pressed on down; on up, a selectable button flips, then Clicked and
        /// the Command run.</summary>
        internal override bool OnHostTouch(PointStateType state)
        {
            if (!IsEnabled)
            {
                return false;
            }
            if (state == PointStateType.Down)
            {
                pressed = true;
                return true;
            }
            if (state == PointStateType.Interrupted)
            {
                pressed = false;
                return true;
            }
            if (state == PointStateType.Up && pressed)
            {
                pressed = false;
                if (IsSelectable)
                {
                    IsSelected = !IsSelected;
                }
                OnClickedByHost();
                return true;
            }
            return pressed;
        }

        internal virtual void OnClickedByHost()
        {
            Clicked?.Invoke(this, new ClickedEventArgs());
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(null);
            }
        }

        /// <summary>The parts take the button's binding context, as its children do.</summary>
        internal override IEnumerable<BindableObject> ContextChildren() => new List<BindableObject>(base.ContextChildren()) { TextLabel, Icon };

        internal override string HostText()
        {
            string text = TextLabel.Text;
            return string.IsNullOrEmpty(text) ? null : text;
        }

        internal override string HostImage()
        {
            string url = IconURLSelector?.GetValue(IsEnabled, IsSelected, pressed) ?? Icon.ResourceUrl;
            return HostResources.Resolve(string.IsNullOrEmpty(url) ? BackgroundImage : url);
        }

        internal override IEnumerable<string> HostState()
        {
            foreach (var s in base.HostState())
            {
                yield return s;
            }
            if (IsSelectable || IsSelected)
            {
                yield return IsSelected ? "[selected]" : "[not selected]";
            }
        }
    }

    public class SelectButton : Button
    {
        public SelectButton()
        {
            IsSelectable = true;
        }

        public SelectButton(ButtonStyle style) : this()
        {
            ApplyStyle(style);
            IsSelectable = true;
        }
    }

    public class CheckBox : SelectButton
    {
        public CheckBox() { }

        public CheckBox(ButtonStyle style) : base(style) { }

        public CheckBox(string style) : this()
        {
            StyleName = style;
        }
    }

    public class Switch : Button
    {
        public Switch()
        {
            IsSelectable = true;
        }

        internal override IEnumerable<string> HostState()
        {
            if (!IsEnabled)
            {
                yield return "[disabled]";
            }
            yield return IsSelected ? "[on]" : "[off]";
        }
    }

    public class RadioButton : SelectButton
    {
    }

    /// <summary>Radio buttons of which one at a time is selected.</summary>
    public class RadioButtonGroup
    {
        private readonly List<RadioButton> items = new List<RadioButton>();

        public void Add(RadioButton radio)
        {
            items.Add(radio);
            radio.SelectedChanged += (s, e) =>
            {
                if (e.IsSelected)
                {
                    items.Where(other => other != radio).ToList().ForEach(other => other.IsSelected = false);
                }
            };
        }
    }
}
