// Stand-in for the UI toolkit's value types (colours, sizes, positions, paddings, shadows). They
// hold what they are given; there is no renderer, so nothing is drawn with them. Scale is 1, so
// SpToPx returns the value unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Tizen.NUI
{
    public class Color : IEquatable<Color>
    {
        public float R { get; set; }
        public float G { get; set; }
        public float B { get; set; }
        public float A { get; set; }

        public Color(float r, float g, float b, float a)
        {
            R = r; G = g; B = b; A = a;
        }

        public Color(Color other) : this(other.R, other.G, other.B, other.A) { }

        /// <summary>"#RRGGBB", "#RRGGBBAA" or "rgba(r, g, b, a)".</summary>
        public Color(string text)
        {
            text = text.Trim();
            if (text.StartsWith("#"))
            {
                string hex = text.Substring(1);
                R = int.Parse(hex.Substring(0, 2), NumberStyles.HexNumber) / 255f;
                G = int.Parse(hex.Substring(2, 2), NumberStyles.HexNumber) / 255f;
                B = int.Parse(hex.Substring(4, 2), NumberStyles.HexNumber) / 255f;
                A = hex.Length >= 8 ? int.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) / 255f : 1f;
            }
            else if (text.StartsWith("rgb"))
            {
                string[] parts = text.Substring(text.IndexOf('(') + 1).TrimEnd(')').Split(',');
                R = float.Parse(parts[0], CultureInfo.InvariantCulture) / 255f;
                G = float.Parse(parts[1], CultureInfo.InvariantCulture) / 255f;
                B = float.Parse(parts[2], CultureInfo.InvariantCulture) / 255f;
                A = parts.Length > 3 ? float.Parse(parts[3], CultureInfo.InvariantCulture) : 1f;
            }
        }

        public static readonly Color Transparent = new Color(0, 0, 0, 0);
        public static readonly Color White = new Color(1, 1, 1, 1);
        public static readonly Color Black = new Color(0, 0, 0, 1);

        public bool Equals(Color other) => other is object && R == other.R && G == other.G && B == other.B && A == other.A;
        public override bool Equals(object obj) => Equals(obj as Color);
        public override int GetHashCode() => HashCode.Combine(R, G, B, A);
        public override string ToString() => $"#{(int)(R * 255):X2}{(int)(G * 255):X2}{(int)(B * 255):X2}{(int)(A * 255):X2}";
    }

    public class Size2D : IEquatable<Size2D>
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public Size2D(int width, int height)
        {
            Width = width; Height = height;
        }

        public Size2D SpToPx() => new Size2D(Width, Height);

        public static implicit operator Size(Size2D size) => size == null ? null : new Size(size.Width, size.Height);

        public bool Equals(Size2D other) => other is object && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => Equals(obj as Size2D);
        public override int GetHashCode() => HashCode.Combine(Width, Height);
        public override string ToString() => $"{Width}x{Height}";
    }

    public class Size : IEquatable<Size>
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public Size(float width, float height)
        {
            Width = width; Height = height;
        }

        public Size SpToPx() => new Size(Width, Height);

        public static implicit operator Size2D(Size size) => size == null ? null : new Size2D((int)size.Width, (int)size.Height);

        public bool Equals(Size other) => other is object && Width == other.Width && Height == other.Height;
        public override bool Equals(object obj) => Equals(obj as Size);
        public override int GetHashCode() => HashCode.Combine(Width, Height);
        public override string ToString() => $"{Width}x{Height}";
    }

    public class Position2D : IEquatable<Position2D>
    {
        public int X { get; set; }
        public int Y { get; set; }

        public Position2D(int x, int y)
        {
            X = x; Y = y;
        }

        public Position2D SpToPx() => new Position2D(X, Y);

        public static implicit operator Position(Position2D p) => p == null ? null : new Position(p.X, p.Y);

        public bool Equals(Position2D other) => other is object && X == other.X && Y == other.Y;
        public override bool Equals(object obj) => Equals(obj as Position2D);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"{X},{Y}";
    }

    public class Position : IEquatable<Position>
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Position(float x, float y)
        {
            X = x; Y = y;
        }

        public bool Equals(Position other) => other is object && X == other.X && Y == other.Y;
        public override bool Equals(object obj) => Equals(obj as Position);
        public override int GetHashCode() => HashCode.Combine(X, Y);
        public override string ToString() => $"{X},{Y}";
    }

    public class Extents : IEquatable<Extents>
    {
        public ushort Start { get; set; }
        public ushort End { get; set; }
        public ushort Top { get; set; }
        public ushort Bottom { get; set; }

        public Extents(ushort start, ushort end, ushort top, ushort bottom)
        {
            Start = start; End = end; Top = top; Bottom = bottom;
        }

        public Extents SpToPx() => new Extents(Start, End, Top, Bottom);

        public bool Equals(Extents other) => other is object && Start == other.Start && End == other.End && Top == other.Top && Bottom == other.Bottom;
        public override bool Equals(object obj) => Equals(obj as Extents);
        public override int GetHashCode() => HashCode.Combine(Start, End, Top, Bottom);
    }

    public class Vector2
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Vector2(float x, float y)
        {
            X = x; Y = y;
        }
    }

    public class Vector4
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float W { get; set; }

        public Vector4(float x, float y, float z, float w)
        {
            X = x; Y = y; Z = z; W = w;
        }

        public static implicit operator Vector4(float value) => new Vector4(value, value, value, value);
    }

    public class Rectangle
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public Rectangle(int x, int y, int width, int height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
    }

    /// <summary>A drop shadow; kept as given.</summary>
    public class Shadow
    {
        public float BlurRadius { get; set; }
        public Color Color { get; set; }
        public Vector2 Offset { get; set; }
        public Vector2 Extents { get; set; }

        public Shadow(float blurRadius, Color color, Vector2 offset = null, Vector2 extents = null)
        {
            BlurRadius = blurRadius; Color = color; Offset = offset; Extents = extents;
        }
    }

    /// <summary>Property keys and values, kept as given.</summary>
    public class PropertyMap
    {
        internal readonly Dictionary<string, PropertyValue> Values = new Dictionary<string, PropertyValue>();

        public PropertyMap Add(string key, PropertyValue value)
        {
            Values[key] = value;
            return this;
        }

    }

    public class PropertyValue
    {
        internal readonly object Value;

        public PropertyValue(string value)
        {
            Value = value;
        }
    }

    public enum ResizePolicyType
    {
        FillToParent,
        FitToChildren,
    }

    public enum HorizontalAlignment
    {
        Begin,
        Center,
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
    }

    public enum FittingModeType
    {
        ScaleToFill,
    }

    public enum PointStateType
    {
        Started = 0,
        Down = Started,
        Finished = 1,
        Up = Finished,
        Interrupted = 5,
    }

    public enum DisposeTypes
    {
        Explicit = 1,
    }

    public delegate R EventHandlerWithReturnType<T, U, R>(T source, U e);

    /// <summary>Scale-independent pixels; the stand-in's scale is 1.</summary>
    public static class GraphicsTypeExtensions
    {
        /// <summary>
        /// Each overload returns its input, or a copy for Extents and Size2D, unlike Tizen NUI,
        /// which converts by the display's scaling, so layout numbers given in sp come out the same
        /// in pixels here.
        /// </summary>
        public static int SpToPx(this int sp) => sp;
        public static float SpToPx(this float sp) => sp;
        public static Extents SpToPx(this Extents sp) => sp.SpToPx();
        public static Size2D SpToPx(this Size2D sp) => sp?.SpToPx();
    }

    /// <summary>Base of objects the app releases explicitly.</summary>
    public class Disposable : IDisposable
    {
        protected bool Disposed { get; private set; }

        public void Dispose()
        {
            Dispose(DisposeTypes.Explicit);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This stub only sets Disposed and has no finalizer, unlike Tizen NUI, whose Disposable
        /// also releases its native object and is disposed from its finalizer when the app never
        /// calls Dispose.
        /// </summary>
        protected virtual void Dispose(DisposeTypes type)
        {
            Disposed = true;
        }
    }
}
