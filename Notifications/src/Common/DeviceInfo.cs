using Tizen.NUI;

namespace Notifications.Common
{
    /// <summary>
    /// The display in its current orientation. The screen's own size is read once and again on
    /// UpdateDeviceInfo; the orientation is that of the main window now.
    /// </summary>
    internal static class DeviceInfo
    {
        private static int screenWidth;
        private static int screenHeight;

        static DeviceInfo()
        {
            UpdateDeviceInfo();
        }

        public static bool IsPortrait
        {
            get
            {
                var orientation = Window.Instance.GetCurrentOrientation();
                return orientation == Window.WindowOrientation.Portrait || orientation == Window.WindowOrientation.PortraitInverse;
            }
        }

        public static int DisplayWidth => IsPortrait ? screenHeight : screenWidth;

        public static int DisplayHeight => IsPortrait ? screenWidth : screenHeight;

        public static void UpdateDeviceInfo()
        {
            Tizen.System.Information.TryGetValue("http://tizen.org/feature/screen.width", out screenWidth);
            Tizen.System.Information.TryGetValue("http://tizen.org/feature/screen.height", out screenHeight);
        }
    }
}
