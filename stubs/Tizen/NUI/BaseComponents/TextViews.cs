// Stand-in for the toolkit's text and image views: they keep their text, font and image settings;
// the screen shows the text (a translatable text in the device's language, through
// NUIApplication.MultilingualResourceManager) and the image's file.
using System;
using Tizen.NUI.Binding;

namespace Tizen.NUI.BaseComponents
{
    public class TextLabel : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextLabel), "");
        public static readonly BindableProperty TranslatableTextProperty = BindableProperty.Create(nameof(TranslatableText), typeof(string), typeof(TextLabel), null);

        public TextLabel() { }

        public TextLabel(string text)
        {
            Text = text;
        }

        public string Text
        {
            get => TranslatableText != null ? Translate(TranslatableText) : (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string TranslatableText
        {
            get => (string)GetValue(TranslatableTextProperty);
            set => SetValue(TranslatableTextProperty, value);
        }

        public Color TextColor { get; set; }
        public float PixelSize { get; set; }
        public float PointSize { get; set; }
        public string FontFamily { get; set; }
        public PropertyMap FontStyle { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool MultiLine { get; set; }
        public bool Ellipsis { get; set; }

        internal override string HostText() => Text;

        /// <summary>A translation id in the device's language, or the id itself where none.</summary>
        internal static string Translate(string id)
        {
            var manager = NUIApplication.MultilingualResourceManager;
            if (manager == null || string.IsNullOrEmpty(id))
            {
                return id;
            }
            string text = null;
            try
            {
                text = manager.GetString(id, Tizen.System.SystemSettings.LocaleCulture());
            }
            catch (global::System.Resources.MissingManifestResourceException)
            {
            }
            return text ?? id;
        }
    }

    public class TextField : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextField), "",
            propertyChanged: (b, o, n) => ((TextField)b).TextChanged?.Invoke(b, new TextChangedEventArgs { TextField = (TextField)b }));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public int MaxLength { get; set; } = int.MaxValue;
        public float PixelSize { get; set; }
        public PropertyMap FontStyle { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public class TextChangedEventArgs : EventArgs
        {
            public TextField TextField { get; set; }
        }

        /// <summary>The host's `type` command: text longer than MaxLength is cut.</summary>
        internal void HostType(string text)
        {
            Text = text.Length > MaxLength ? text.Substring(0, MaxLength) : text;
        }

        internal override string HostText() => Text;
    }

    public class ImageView : View
    {
        public static readonly BindableProperty ResourceUrlProperty = BindableProperty.Create(nameof(ResourceUrl), typeof(string), typeof(ImageView), "");

        public ImageView() { }

        /// <summary>
        /// Only the style's normal image is taken and the rest of the style is dropped; the
        /// toolkit's constructor applies the whole style to the view.
        /// </summary>
        public ImageView(ImageViewStyle style)
        {
            ResourceUrl = style?.ResourceUrl?.Normal ?? "";
        }

        public string ResourceUrl
        {
            get => (string)GetValue(ResourceUrlProperty);
            set => SetValue(ResourceUrlProperty, value);
        }

        public FittingModeType FittingMode { get; set; }

        /// <summary>Loads the image again; the stand-in has nothing to load.</summary>
        public void Reload() { }

        internal override string HostImage() => HostResources.Resolve(ResourceUrl);

        internal override void ApplyNamedStyle(ViewStyle style)
        {
            if (style is ImageViewStyle imageStyle)
            {
                ResourceUrl = imageStyle.ResourceUrl?.Normal ?? ResourceUrl;
                if (style.Size != null)
                {
                    Size = style.Size;
                }
            }
        }
    }
}
