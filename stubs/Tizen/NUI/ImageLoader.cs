// Stand-in for the toolkit's image loader and colour palette: images are decoded with StbImageSharp
// into a pixel buffer (RGBA) instead of the platform's decoder, and a palette's dominant swatch is
// the mean colour of the most populated colour region (each channel cut into 16 levels), worked
// out from the pixels. Only the dominant swatch is offered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace Tizen.NUI
{
    public static class ImageLoader
    {
        /// <summary>The decoded image, or null when the file is missing or no image.</summary>
        public static PixelBuffer LoadImageFromFile(string url)
        {
            try
            {
                var image = ImageResult.FromMemory(File.ReadAllBytes(url), ColorComponents.RedGreenBlueAlpha);
                return new PixelBuffer(image.Data);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>Pixels of an image, 4 bytes (RGBA) each.</summary>
    public class PixelBuffer : Disposable
    {
        internal PixelBuffer(byte[] rgba)
        {
            Rgba = rgba;
        }

        internal byte[] Rgba { get; }
    }

    public class Palette
    {
        private readonly Swatch dominant;

        private Palette(Swatch dominant)
        {
            this.dominant = dominant;
        }

        public static Palette Generate(PixelBuffer pixelBuffer)
        {
            if (pixelBuffer == null)
            {
                throw new ArgumentNullException(nameof(pixelBuffer));
            }
            var regions = new Dictionary<int, (int Count, long R, long G, long B)>();
            byte[] p = pixelBuffer.Rgba;
            for (int i = 0; i + 3 < p.Length; i += 4)
            {
                if (p[i + 3] < 128)
                {
                    continue;
                }
                int key = (p[i] >> 4) << 8 | (p[i + 1] >> 4) << 4 | p[i + 2] >> 4;
                regions.TryGetValue(key, out var r);
                regions[key] = (r.Count + 1, r.R + p[i], r.G + p[i + 1], r.B + p[i + 2]);
            }
            if (regions.Count == 0)
            {
                return new Palette(null);
            }
            var top = regions.Values.OrderByDescending(r => r.Count).First();
            var color = new Color(top.R / (255f * top.Count), top.G / (255f * top.Count), top.B / (255f * top.Count), 1);
            return new Palette(new Swatch(color));
        }

        /// <summary>The colour covering most of the image; null for a fully transparent one.</summary>
        public Swatch GetDominantSwatch() => dominant;

        public class Swatch
        {
            private readonly Color color;

            internal Swatch(Color color)
            {
                this.color = color;
            }

            public Color GetRgb() => new Color(color);
        }
    }
}
