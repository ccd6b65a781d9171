// Stand-in for the system information service: answers the screen size keys with the size of the
// host's display in its natural (landscape) orientation, which the `rotate` command does not change.
using Tizen.NUI;

namespace Tizen.System
{
    public static class Information
    {
        /// <summary>"http://tizen.org/feature/screen.width" or ".../screen.height" as an int.</summary>
        public static bool TryGetValue<T>(string key, out T value)
        {
            var orientation = Window.DisplayOrientation;
            bool portrait = orientation == Window.WindowOrientation.Portrait || orientation == Window.WindowOrientation.PortraitInverse;
            var display = Window.DisplaySize;
            object found = key switch
            {
                "http://tizen.org/feature/screen.width" => portrait ? display.Height : display.Width,
                "http://tizen.org/feature/screen.height" => portrait ? display.Width : display.Height,
                _ => null,
            };
            if (found is T typed)
            {
                value = typed;
                return true;
            }
            value = default;
            return false;
        }
    }
}
