// Stand-in for the toolkit's window border: a window given a border shows the border's views
// (made by CreateBorderView, CreateTopBorderView, CreateBottomBorderView) on top of its own; the
// border's icons minimize, maximize/restore and close the window; the host's `resize` command
// stands for a drag of the resize corner and calls OnResized.
using System;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;

namespace Tizen.NUI
{
    public class DefaultBorder : BindableObject, IDisposable, IBorderInterface
    {
        public DefaultBorder() { }

        public Window BorderWindow { get; internal set; }
        public uint BorderLineThickness { get; set; } = 5;
        public Size2D MinSize { get; set; }
        public Window.BorderResizePolicyType ResizePolicy { get; set; }

        public virtual void CreateBorderView(View borderView) { }

        public virtual bool CreateTopBorderView(View topView) => false;

        public virtual bool CreateBottomBorderView(View bottomView) => false;

        public virtual void OnCreated(View borderView) { }

        public virtual void OnResized(int width, int height) { }

        public virtual void OnRequestMove() { }

        public virtual void OnMoveCompleted(int x, int y) { }

        public virtual bool OnMinimizeIconTouched(object sender, View.TouchEventArgs e)
        {
            if (e.Touch.GetState(0) == PointStateType.Up)
            {
                MinimizeBorderWindow();
            }
            return true;
        }

        public virtual bool OnMaximizeIconTouched(object sender, View.TouchEventArgs e)
        {
            if (e.Touch.GetState(0) == PointStateType.Up)
            {
                MaximizeBorderWindow();
            }
            return true;
        }

        public virtual bool OnCloseIconTouched(object sender, View.TouchEventArgs e)
        {
            if (e.Touch.GetState(0) == PointStateType.Up)
            {
                CloseBorderWindow();
            }
            return true;
        }

        /// <summary>Takes the corner's touch; the drag itself is the host's `resize`.</summary>
        public virtual bool OnLeftBottomCornerIconTouched(object sender, View.TouchEventArgs e) => true;

        protected void MinimizeBorderWindow()
        {
            BorderWindow?.Minimize(true);
        }

        /// <summary>Maximizes the window, or restores it when it is maximized.</summary>
        protected void MaximizeBorderWindow()
        {
            if (BorderWindow == null)
            {
                return;
            }
            bool maximize = !BorderWindow.IsMaximized();
            BorderWindow.Maximize(maximize);
        }

        /// <summary>Closes the window; closing the main window ends the app.</summary>
        protected void CloseBorderWindow()
        {
            if (BorderWindow == Window.Instance)
            {
                Tizen.Applications.Application.Current?.Exit();
            }
            else
            {
                BorderWindow?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
