using System.Collections.Generic;
using Tizen.Applications;
using Tizen.System;
using HomeScreenApp.Manager;
using static HomeScreenApp.Common.Resources;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen;

namespace HomeScreenApp
{
    /// <summary>
    /// Represents the main program class.
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    public class Program : NUIApplication
    {
        /// <summary>
        /// Create ViewManager instance.
        /// </summary>
        private ViewManager viewManager;

        /// <summary>
        /// Override the OnCreate method to initialize the home screen.
        /// </summary>
        /// <since_tizen> 5 </since_tizen>
        protected override void OnCreate()
        {
            Log.Info(LogTag, "Program OnCreate");
            // The base call runs before Initialize so the NUI window exists when ViewManager adds
            // its view to Window.Instance.
            base.OnCreate();
            Initialize();
        }

        /// <summary>
        /// ViewManager instance is created and the available window orientations are set.
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        private void Initialize()
        {
            viewManager = new ViewManager();
            // Listing all four fixed orientations plus NoOrientationPreference lets the window
            // turn to any orientation.
            var supportedOrientation = new List<Window.WindowOrientation>
            {
                Window.WindowOrientation.Landscape,
                Window.WindowOrientation.LandscapeInverse,
                Window.WindowOrientation.NoOrientationPreference,
                Window.WindowOrientation.Portrait,
                Window.WindowOrientation.PortraitInverse
            };
            Window.Instance.SetAvailableOrientations(supportedOrientation);
            // The window is maximized so the FillToParent wallpaper view covers the whole display.
            Window.Instance.Maximize(true);
        }

        /// <summary>
        /// main method to run your application
        /// </summary>
        /// <since_tizen> 4 </since_tizen>
        static void Main(string[] args)
        {
            // Run blocks on the main loop until the application exits; OnCreate is called from
            // inside it.
            Program program = new Program();
            program.Run(args);
        }
    }
}
