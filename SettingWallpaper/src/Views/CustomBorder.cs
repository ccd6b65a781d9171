using System;
using SettingWallpaper.Common;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// The border of the album window. Its close icon only lowers the window, so the same window is
    /// raised again the next time the albums are opened.
    /// </summary>
    class CustomBorder : DefaultBorder
    {
        private ImageView closeIcon;

        /// <summary>
        /// Raised when the close icon lowers the window
        /// </summary>
        public event Action CloseClicked;

        /// <summary>
        /// True once the border is disposed
        /// </summary>
        public bool disposed;

        public override bool CreateTopBorderView(View topView)
        {
            closeIcon = new ImageView
            {
                Name = "Close",
                Size2D = AppCommon.buttonSize,
                StyleName = "CloseIcon",
            };
            closeIcon.TouchEvent += OnCloseIconTouched;
            topView.Add(closeIcon);
            return true;
        }

        public override bool OnCloseIconTouched(object sender, View.TouchEventArgs e)
        {
            if (e.Touch.GetState(0) == PointStateType.Up)
            {
                BorderWindow?.Lower();
                CloseClicked?.Invoke();
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                closeIcon?.Dispose();
                closeIcon = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
