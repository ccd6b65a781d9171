using Tizen.Applications;
using Tizen.NUI;
using TrayApplication.Views;

namespace TrayApplication
{
    /// <summary>
    /// Hosts the tray: a transparent window along the bottom of the screen holding MainView. Each
    /// launch request slides the tray in, the back key slides it out.
    /// </summary>
    class Program : NUIApplication
    {
        /// <summary>
        /// Height of the tray window: the 313 sp tray and the 48 sp below it
        /// </summary>
        private const int TrayWindowHeight = 361;

        private MainView mainView;

        public Program() : base(ThemeOptions.PlatformThemeEnabled)
        {
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            Window window = Window.Instance;
            window.SetTransparency(true);
            window.BackgroundColor = Color.Transparent;
            var screen = window.Size;
            window.WindowPositionSize = new Rectangle(0, screen.Height - TrayWindowHeight.SpToPx(), screen.Width, TrayWindowHeight.SpToPx());

            mainView = new MainView();
            window.GetDefaultLayer().Add(mainView);
            window.Resized += OnWindowResized;
            window.KeyEvent += OnKeyEvent;
        }

        protected override void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
            base.OnAppControlReceived(e);
            mainView.ShowView();
        }

        private void OnWindowResized(object sender, Window.ResizedEventArgs e)
        {
            mainView.UpdateView();
        }

        private void OnKeyEvent(object sender, Window.KeyEventArgs e)
        {
            if (e.Key.State == Key.StateType.Down && (e.Key.KeyPressedName == "XF86Back" || e.Key.KeyPressedName == "Escape"))
            {
                mainView.HideView();
            }
        }

        protected override void OnTerminate()
        {
            Window.Instance.Resized -= OnWindowResized;
            Window.Instance.KeyEvent -= OnKeyEvent;
            mainView.Dispose();
            mainView = null;
            base.OnTerminate();
        }

        static void Main(string[] args)
        {
            var app = new Program();
            app.Run(args);
            app.Dispose();
        }
    }
}
