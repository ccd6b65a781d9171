// Stand-in for the toolkit's theme files: instead of the toolkit's XAML loader, a plain XML reader
// takes the styles of a theme file. Each child of the root is a style (ViewStyle, ButtonStyle,
// TextLabelStyle, ... by its element name) named by its x:Key; its attributes set the style's
// properties of the same names (colours "#RRGGBB", sizes and paddings "w, h", numbers, flags, a
// state selector takes the value as its Normal one), and a property element such as
// <ButtonStyle.Text> holds a nested style; "*Resource*" in a value is the res/<part>/ folder the
// file lies in. ThemeManager.ApplyTheme makes the styles the ones GetStyle and StyleName find. A
// file that is not well formed, or names an unknown style or property, throws XamlParseException
// with the line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Xaml;

namespace Tizen.NUI
{
    public class Theme
    {
        private readonly Dictionary<string, ViewStyle> styles = new Dictionary<string, ViewStyle>();

        /// <summary>Reads the styles of a theme file.</summary>
        public Theme(string xamlFile)
        {
            if (xamlFile == null)
            {
                throw new ArgumentNullException(nameof(xamlFile));
            }
            XDocument document;
            try
            {
                document = XDocument.Load(xamlFile, LoadOptions.SetLineInfo);
            }
            catch (XmlException e)
            {
                throw new XamlParseException(e.Message, new LineInfo(e.LineNumber, e.LinePosition));
            }
            // "*Resource*" names the resource folder (res/<part>/) that the theme file lies in.
            var folder = new global::System.IO.FileInfo(xamlFile).Directory;
            while (folder?.Parent != null && folder.Parent.Name != "res")
            {
                folder = folder.Parent;
            }
            foreach (var attribute in document.Descendants().Attributes().Where(a => folder?.Parent != null && a.Value.StartsWith("*Resource*")))
            {
                attribute.Value = folder.FullName + "/" + attribute.Value.Substring("*Resource*".Length).TrimStart('/');
            }
            foreach (var element in document.Root.Elements())
            {
                string key = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "Key")?.Value
                    ?? throw new XamlParseException("A style needs an x:Key", element);
                styles[key] = ReadStyle(element);
            }
        }

        public ViewStyle GetStyle(string styleName) => styleName != null && styles.TryGetValue(styleName, out var style) ? style : null;

        internal IEnumerable<KeyValuePair<string, ViewStyle>> Styles => styles;

        private static ViewStyle ReadStyle(XElement element)
        {
            string name = element.Name.LocalName;
            var type = typeof(ViewStyle).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(ViewStyle).IsAssignableFrom(t))
                ?? throw new XamlParseException("Unknown style type " + name, element);
            var style = (ViewStyle)Activator.CreateInstance(type);
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None))
            {
                var property = Property(type, attribute.Name.LocalName, element);
                try
                {
                    property.SetValue(style, Parse(attribute.Value, property.PropertyType));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidOperationException)
                {
                    throw new XamlParseException("Bad value '" + attribute.Value + "' for " + attribute.Name.LocalName, element);
                }
            }
            foreach (var child in element.Elements())
            {
                string childName = child.Name.LocalName;
                var inner = child.Elements().FirstOrDefault();
                if (!childName.StartsWith(name + ".") || inner == null)
                {
                    throw new XamlParseException("Expected a property element " + name + ".Property holding a style", child);
                }
                Property(type, childName.Substring(name.Length + 1), child).SetValue(style, ReadStyle(inner));
            }
            return style;
        }

        private static PropertyInfo Property(Type type, string name, XElement element)
        {
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite)
            {
                throw new XamlParseException("No property " + name + " in " + type.Name, element);
            }
            return property;
        }

        /// <summary>A property value from its text.</summary>
        private static object Parse(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Selector<>))
            {
                var selector = Activator.CreateInstance(type);
                type.GetProperty("Normal").SetValue(selector, Parse(text, type.GetGenericArguments()[0]));
                return selector;
            }
            if (type == typeof(string))
            {
                return text;
            }
            if (type == typeof(Color))
            {
                return new Color(text);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text.Trim());
            }
            if (type.IsPrimitive)
            {
                return Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
            }
            string[] parts = text.Split(',');
            var parameters = type.GetConstructors().Select(c => c.GetParameters())
                .First(ps => ps.Length >= parts.Length && ps.All(p => p.ParameterType.IsPrimitive) && ps.Skip(parts.Length).All(p => p.IsOptional));
            return Activator.CreateInstance(type, parameters.Select((p, i) => i < parts.Length ? Convert.ChangeType(parts[i].Trim(), p.ParameterType, CultureInfo.InvariantCulture) : p.DefaultValue).ToArray());
        }

        private class LineInfo : IXmlLineInfo
        {
            public LineInfo(int line, int position)
            {
                LineNumber = line;
                LinePosition = position;
            }

            public int LineNumber { get; }

            public int LinePosition { get; }

            public bool HasLineInfo() => LineNumber > 0;
        }
    }
}
