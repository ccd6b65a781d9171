/*
 * Builds a colour palette from an image file off the calling thread. GetPaletteAsync hands the
 * path to GeneratePalette on a thread-pool task and returns its result, which is null when the
 * image fails to load or palette generation throws ArgumentNullException.
 */
using System.Threading.Tasks;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

using Tizen;
using System.Threading;
using System;

namespace MusicPlayer.Core
{
    internal static class ColorExtractor
    {
        public static async Task<Palette> GetPaletteAsync(string imagePath)
        {
             Log.Debug("MUSIC_PLAYER", "Main Thread Id: " + Thread.CurrentThread.ManagedThreadId);
            Palette palette =null;
             await Task.Run(() => {
                 palette = GeneratePalette(imagePath);
             });
             return palette;
        }

        /// <summary>
        /// The pixel buffer is disposed after a successful generation and also after a caught
        /// ArgumentNullException.
        /// </summary>
        private static Palette GeneratePalette(string imagePath) {
            PixelBuffer pixelBuffer = ImageLoader.LoadImageFromFile(imagePath);
            if (pixelBuffer == null) {
                Log.Error("MUSIC_PLAYER", "Pixel buffer is null");
                return null;
            }

            
            Palette palette = null;
            try {
                palette = Palette.Generate(pixelBuffer);
            }
            catch (ArgumentNullException err){
                Log.Error("MUSIC_PLAYER" , "ArgumentNullException: " + err.Message);
            }
            pixelBuffer.Dispose();

            return palette;
            
        }
    }
}
