// Stand-in for the toolkit's XAML namespace: no XAML is loaded here; it holds the error type that
// loading would raise.
using System;

namespace Tizen.NUI.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }
}
