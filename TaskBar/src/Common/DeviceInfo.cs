using Tizen.NUI;

namespace TaskBar.Common
{
    /// <summary>
    /// The display the task bar covers and the part of its window that takes touches.
    /// </summary>
    class DeviceInfo
    {
        private static DeviceInfo instance;

        private DeviceInfo()
        {
        }

        public static DeviceInfo Instance => instance ??= new DeviceInfo();

        /// <summary>
        /// The window covers the whole display, so its size is the display's in the current
        /// orientation.
        /// </summary>
        public int DisplayWidth => Window.Instance.WindowSize.Width;

        public int DisplayHeight => Window.Instance.WindowSize.Height;

        /// <summary>
        /// The whole screen takes touches, so a touch outside an open menu reaches its scrim.
        /// </summary>
        public void SetFullInputRegion()
        {
            Window.Instance.SetInputRegion(new Rectangle(0, 0, DisplayWidth, DisplayHeight));
        }

        /// <summary>
        /// Only the bar takes touches; the rest of the transparent window lets them through.
        /// </summary>
        public void SetTaskbarInputRegion()
        {
            int height = Resources.TaskbarHeight.SpToPx();
            Window.Instance.SetInputRegion(new Rectangle(0, DisplayHeight - height, DisplayWidth, height));
        }
    }
}
