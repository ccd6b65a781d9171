// Stand-in for the toolkit's XAML namespace: only theme files are read (Theme.cs); it holds the
// error type that loading raises, with the line and position where a file went wrong.
using System;
using System.Xml;

namespace Tizen.NUI.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message, IXmlLineInfo xmlInfo) : base(message)
        {
            XmlInfo = xmlInfo;
        }

        public IXmlLineInfo XmlInfo { get; }
    }
}
