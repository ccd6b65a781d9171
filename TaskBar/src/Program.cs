using System;
using System.Resources;
using Tizen.NUI;
using TaskBar.Common;
using TaskBar.Views;

namespace TaskBar
{
    /// <summary>
    /// Main entry of the task bar: a transparent window over the whole display with the bar along
    /// its bottom edge, where only the bar takes touches.
    /// </summary>
    class Program : NUIApplication
    {
        private Window window;
        private MainView mainView;

        public Program() : base(ThemeOptions.PlatformThemeEnabled)
        {
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // The menus show their entries as translatable texts.
            MultilingualResourceManager = new ResourceManager("TaskBar.TextResources.Resources", typeof(Program).Assembly);

            window = Window.Instance;
            window.SetTransparency(true);
            window.BackgroundColor = Color.Transparent;

            mainView = new MainView();
            window.Add(mainView);
            DeviceInfo.Instance.SetTaskbarInputRegion();

            window.OrientationChanged += OnWindowOrientationChanged;
        }

        protected override void OnTerminate()
        {
            window.OrientationChanged -= OnWindowOrientationChanged;
            window.Remove(mainView);
            mainView.Dispose();
            mainView = null;
            base.OnTerminate();
        }

        /// <summary>
        /// The display turned: the bar takes the new width and bottom edge.
        /// </summary>
        private void OnWindowOrientationChanged(object sender, WindowOrientationChangedEventArgs e)
        {
            mainView.UpdateView();
            DeviceInfo.Instance.SetTaskbarInputRegion();
        }

        [STAThread]
        static void Main(string[] args)
        {
            new Program().Run(args);
        }
    }
}
