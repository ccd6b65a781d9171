/*
 * Builds font-style property maps for labels. Each getter returns a new map from Style, which
 * changes only the weight, so no two callers share one map.
 */
using Tizen.NUI;

namespace MusicPlayer.Common
{
    /// <summary>
    /// Font styles (weight, width, slant) the labels share.
    /// </summary>
    internal static class UIFontStyles
    {
        public static PropertyMap AllNormal => Style("normal");

        public static PropertyMap NormalLight => Style("light");

        private static PropertyMap Style(string weight)
        {
            return new PropertyMap()
                .Add("width", new PropertyValue("normal"))
                .Add("weight", new PropertyValue(weight))
                .Add("slant", new PropertyValue("normal"));
        }
    }
}
