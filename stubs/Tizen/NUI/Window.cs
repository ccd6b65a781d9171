// Stand-in for the toolkit's windows: a stack of windows (topmost last) on one display whose size
// and orientation the host's `rotate` command changes; each window holds a layer of views, a size
// and place kept as set, shown/hidden and raised/lowered flags, and raises the key, touch, resize,
// orientation and visibility events that the host's input commands cause.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public class Window : BaseHandle
    {
        private static readonly List<Window> stack = new List<Window>();
        private static Window instance;
        private static Size2D display = new Size2D(1920, 1080);
        private static WindowOrientation displayOrientation = WindowOrientation.Landscape;
        private static readonly Dictionary<int, Window> grabbed = new Dictionary<int, Window>();

        private readonly Layer layer = new Layer();
        private Size2D windowSize;
        private Position2D windowPosition = new Position2D(0, 0);
        private bool shown = true;
        private bool lowered;
        private bool maximized;
        private List<WindowOrientation> orientations = new List<WindowOrientation>();

        static Window()
        {
            HostLoop.OnReset(() =>
            {
                foreach (var w in stack.ToList())
                {
                    w.Dispose();
                }
                stack.Clear();
                instance = null;
                display = new Size2D(1920, 1080);
                displayOrientation = WindowOrientation.Landscape;
                grabbed.Clear();
            });
        }

        public Window(Rectangle windowPosition = null, bool isTranslucent = false) : this("", windowPosition, isTranslucent)
        {
        }

        /// <summary>
        /// The isTranslucent argument is ignored in this stub, unlike NUI, which creates a
        /// translucent window when it is true.
        /// </summary>
        public Window(string name, Rectangle windowPosition = null, bool isTranslucent = false)
        {
            Title = name ?? "";
            layer.Window = this;
            windowPosition ??= new Rectangle(0, 0, display.Width, display.Height);
            windowSize = new Size2D(windowPosition.Width, windowPosition.Height);
            this.windowPosition = new Position2D(windowPosition.X, windowPosition.Y);
            stack.Add(this);
        }

        public Window(string name, IBorderInterface borderInterface, Rectangle windowPosition = null, bool isTranslucent = false)
            : this(name, windowPosition, isTranslucent)
        {
            if (borderInterface != null)
            {
                EnableBorder(borderInterface);
            }
        }

        /// <summary>The application's main window.</summary>
        public static Window Instance
        {
            get
            {
                if (instance == null || instance.Disposed)
                {
                    instance = new Window("", null, false);
                }
                return instance;
            }
            internal set => instance = value;
        }

        /// <summary>Shown or hidden windows, topmost first.</summary>
        internal static IEnumerable<Window> Stack() => Enumerable.Reverse(stack).ToList();

        internal static Size2D DisplaySize => new Size2D(display.Width, display.Height);

        public string Title { get; set; }

        public Color BackgroundColor { get; set; }

        internal bool IsShown => shown && !Disposed;

        public Layer GetDefaultLayer() => layer;

        public void Add(View view) => layer.Add(view);

        public void Remove(View view) => layer.Remove(view);

        public Size2D Size => WindowSize;

        public Size2D WindowSize
        {
            get => new Size2D(windowSize.Width, windowSize.Height);
            set
            {
                if (value != null && !value.Equals(windowSize))
                {
                    windowSize = new Size2D(value.Width, value.Height);
                    RaiseResized();
                }
            }
        }

        public Position2D WindowPosition
        {
            get => new Position2D(windowPosition.X, windowPosition.Y);
            set => windowPosition = value == null ? new Position2D(0, 0) : new Position2D(value.X, value.Y);
        }

        public Rectangle WindowPositionSize
        {
            get => new Rectangle(windowPosition.X, windowPosition.Y, windowSize.Width, windowSize.Height);
            set
            {
                WindowPosition = new Position2D(value.X, value.Y);
                WindowSize = new Size2D(value.Width, value.Height);
            }
        }

        public void SetAvailableOrientations(List<WindowOrientation> list)
        {
            orientations = list?.ToList() ?? new List<WindowOrientation>();
        }

        /// <summary>
        /// Every window gets the display's orientation here, even one that RotateDisplay skipped
        /// because its available orientations exclude the new one; NUI reports each window's own
        /// current orientation.
        /// </summary>
        public WindowOrientation GetCurrentOrientation() => displayOrientation;

        /// <summary>
        /// This stub does nothing, unlike NUI, where this call sets whether the window is
        /// transparent.
        /// </summary>
        public void SetTransparency(bool transparent) { }

        public void Show()
        {
            if (!shown)
            {
                shown = true;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs { Visibility = true });
            }
        }

        public void Hide()
        {
            if (shown)
            {
                shown = false;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs { Visibility = false });
            }
        }

        public void Raise()
        {
            stack.Remove(this);
            stack.Add(this);
            lowered = false;
        }

        public void Lower()
        {
            stack.Remove(this);
            stack.Insert(0, this);
            lowered = true;
        }

        /// <summary>Nothing follows from a parent window: the stack order stays the app's.</summary>
        public void SetParent(Window parent) { }

        /// <summary>
        /// This stub does nothing, unlike NUI, which removes the link to the parent window that
        /// SetParent made.
        /// </summary>
        public void Unparent() { }

        public void Maximize(bool max)
        {
            maximized = max;
            if (max)
            {
                restore = WindowPositionSize;
                windowPosition = new Position2D(0, 0);
                WindowSize = DisplaySize;
            }
            else if (restore != null)
            {
                WindowPositionSize = restore;
            }
        }

        private Rectangle restore;

        public bool IsMaximized() => maximized;

        public void Minimize(bool min)
        {
            if (min)
            {
                Hide();
            }
            else
            {
                Show();
            }
        }

        public void SetInputRegion(Rectangle region)
        {
            InputRegion = region;
        }

        internal Rectangle InputRegion { get; private set; }

        public bool GrabKey(int keyCode, KeyGrabMode grabMode)
        {
            // The grabMode argument is ignored and true is always returned in this stub, whereas
            // NUI's GrabKey returns false when the grab fails.
            grabbed[keyCode] = this;
            return true;
        }

        public bool UngrabKey(int keyCode)
        {
            return grabbed.Remove(keyCode);
        }

        internal static Window GrabbedBy(int keyCode) => grabbed.TryGetValue(keyCode, out var w) && !w.Disposed ? w : null;

        // ---- events ----

        public event EventHandler<KeyEventArgs> KeyEvent;
        public event EventHandler<TouchEventArgs> TouchEvent;
        public event EventHandler<ResizedEventArgs> Resized;
        public event EventHandler<WindowOrientationChangedEventArgs> OrientationChanged;
        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

        public class KeyEventArgs : EventArgs
        {
            public Key Key { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public Touch Touch { get; set; }
        }

        public class ResizedEventArgs : EventArgs
        {
            public Size2D WindowSize { get; set; }
        }

        public class VisibilityChangedEventArgs : EventArgs
        {
            public bool Visibility { get; set; }
        }

        internal void RaiseKey(Key key) => KeyEvent?.Invoke(this, new KeyEventArgs { Key = key });

        internal void RaiseTouch(PointStateType state) => TouchEvent?.Invoke(this, new TouchEventArgs { Touch = new Touch(state) });

        internal void RaiseResized() => Resized?.Invoke(this, new ResizedEventArgs { WindowSize = WindowSize });

        /// <summary>The host's `rotate` command: turns the display and every window that may turn.</summary>
        internal static void RotateDisplay(string to)
        {
            WindowOrientation orientation = to switch
            {
                "portrait" => WindowOrientation.Portrait,
                "landscape" => WindowOrientation.Landscape,
                "portrait-inverse" => WindowOrientation.PortraitInverse,
                "landscape-inverse" => WindowOrientation.LandscapeInverse,
                _ => throw new HostCommandException("rotate portrait|landscape|portrait-inverse|landscape-inverse"),
            };
            bool portraitNow = orientation == WindowOrientation.Portrait || orientation == WindowOrientation.PortraitInverse;
            bool portraitBefore = display.Height > display.Width;
            var old = DisplaySize;
            displayOrientation = orientation;
            if (portraitNow != portraitBefore)
            {
                display = new Size2D(old.Height, old.Width);
            }
            foreach (var window in stack.ToList())
            {
                if (window.orientations.Count > 0 && !window.orientations.Contains(orientation) && !window.orientations.Contains(WindowOrientation.NoOrientationPreference))
                {
                    continue;
                }
                if (portraitNow != portraitBefore && window.windowSize.Equals(old))
                {
                    window.windowSize = DisplaySize;
                    window.RaiseResized();
                }
                window.OrientationChanged?.Invoke(window, new WindowOrientationChangedEventArgs { WindowOrientation = orientation });
            }
        }

        internal string Describe()
        {
            string line = $"Window \"{Title}\" {windowSize} at {windowPosition}";
            if (lowered)
            {
                line += " [lowered]";
            }
            if (maximized)
            {
                line += " [maximized]";
            }
            return line;
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            base.Dispose(type);
            foreach (var view in layer.Children.ToList())
            {
                if (view.IsOnWindow)
                {
                    view.LeaveWindow();
                }
            }
            stack.Remove(this);
            foreach (var key in grabbed.Where(g => g.Value == this).Select(g => g.Key).ToList())
            {
                grabbed.Remove(key);
            }
        }

        // ---- border ----

        public bool EnableBorder(IBorderInterface borderInterface)
        {
            // In this stub, a border that is not a DefaultBorder builds no views and still returns
            // true, whereas NUI builds a border from any IBorderInterface.
            if (borderInterface is DefaultBorder border)
            {
                border.BorderWindow = this;
                var borderView = new View { Name = "Border" };
                var topView = new View();
                var bottomView = new View();
                border.CreateBorderView(borderView);
                if (border.CreateTopBorderView(topView))
                {
                    borderView.Add(topView);
                }
                if (border.CreateBottomBorderView(bottomView))
                {
                    borderView.Add(bottomView);
                }
                border.OnCreated(borderView);
                layer.Add(borderView);
                Resized += (s, e) => border.OnResized(e.WindowSize.Width, e.WindowSize.Height);
            }
            return true;
        }

        /// <summary>The host's `resize` command: the user drags the window's resize corner.</summary>
        internal static void ResizeByUser(string text)
        {
            string[] words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 2 || !int.TryParse(words[0], out int width) || !int.TryParse(words[1], out int height))
            {
                throw new HostCommandException("resize <width> <height>");
            }
            var window = Stack().FirstOrDefault(w => w.IsShown) ?? Instance;
            window.maximized = false;
            window.WindowSize = new Size2D(width, height);
        }

        public enum BorderResizePolicyType
        {
            Free = 0,
        }

        public enum WindowOrientation
        {
            Portrait = 0,
            Landscape = 90,
            PortraitInverse = 180,
            LandscapeInverse = 270,
            NoOrientationPreference = -1,
        }

        public enum KeyGrabMode
        {
            Shared,
        }
    }

    public class WindowOrientationChangedEventArgs : EventArgs
    {
        public Window.WindowOrientation WindowOrientation { get; set; }
    }

    /// <summary>A window border's hooks; the stand-in builds a DefaultBorder's views.</summary>
    public interface IBorderInterface : IDisposable
    {
    }

    public class Touch
    {
        private readonly PointStateType state;

        internal Touch(PointStateType state)
        {
            this.state = state;
        }

        /// <summary>
        /// This stub ignores the point index and gives the one state the Touch was made with,
        /// unlike NUI, which gives the state of the touch point asked for.
        /// </summary>
        public PointStateType GetState(uint point) => state;
    }

    public class Key
    {
        public enum StateType
        {
            Down,
            Up,
        }

        public string KeyPressedName { get; set; }
        public StateType State { get; set; }
    }
}
