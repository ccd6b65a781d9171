// Stand-in for the system information service: answers the screen-size features from the host's
// display (its sides as in the natural landscape orientation, whatever `rotate` turned it to).
using Tizen.NUI;

namespace Tizen.System
{
    public static class Information
    {
        public static bool TryGetValue<T>(string key, out T value)
        {
            var display = Window.DisplaySize;
            bool portrait = display.Height > display.Width;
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
