// Stand-in for the toolkit's application: creates the main window (with the size, place and
// border it is given) before OnCreate, then runs the framework's lifecycle on the host loop.
using System;
using System.Resources;
using Tizen.Applications;

namespace Tizen.NUI
{
    public class NUIApplication : CoreApplication
    {
        private readonly Size2D windowSize;
        private readonly Position2D windowPosition;
        private readonly IBorderInterface border;

        static NUIApplication()
        {
            HostLoop.OnReset(() => MultilingualResourceManager = null);
        }

        public NUIApplication() { }

        /// <summary>
        /// The theme option is ignored in this stub, unlike Tizen NUI, which applies it to the
        /// application.
        /// </summary>
        public NUIApplication(ThemeOptions option) { }

        public NUIApplication(Size2D windowSize, Position2D windowPosition)
        {
            this.windowSize = windowSize;
            this.windowPosition = windowPosition;
        }

        /// <summary>
        /// Here too the theme option is dropped, and only the window size, place and border are
        /// kept for Boot.
        /// </summary>
        public NUIApplication(Size2D windowSize, Position2D windowPosition, ThemeOptions option, IBorderInterface borderInterface) : this(windowSize, windowPosition)
        {
            border = borderInterface;
        }

        public enum ThemeOptions
        {
            PlatformThemeEnabled = 1 << 0,
        }

        /// <summary>Where translatable texts are looked up.</summary>
        public static ResourceManager MultilingualResourceManager { get; set; }

        public static Window GetDefaultWindow() => Window.Instance;

        public Window Window => Window.Instance;

        /// <summary>Text for log messages.</summary>
        public static string Tag { get; } = "NUI";

        protected virtual void OnResume() { }

        internal override void Boot(string[] args)
        {
            Current = this;
            OnPreCreate();
            var size = windowSize ?? Window.DisplaySize;
            var position = windowPosition ?? new Position2D(0, 0);
            Window.Instance = border != null
                ? new Window("", border, new Rectangle(position.X, position.Y, size.Width, size.Height), false)
                : new Window("", new Rectangle(position.X, position.Y, size.Width, size.Height), false);
            Window.Instance.Title = GetType().Assembly.GetName().Name;
            OnCreate();
            ReceiveLaunchRequest(HostLoop.ParseRequest(string.Join(" ", args)));
            OnResume();
        }
    }
}
