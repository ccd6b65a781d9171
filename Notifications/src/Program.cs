/*
 * Starts the notifications app in a bordered, transparent window. The window is half the display
 * size and centered, and it is resized and recentered after every orientation change. UI text
 * follows the system language, and the ViewManager that builds the views is created last and
 * disposed on termination.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;

namespace Notifications
{
    class Program : NUIApplication
    {
        Window window;
        private ViewManager viewManager;

        /// <summary>
        /// The window starts at the app's default size and position, follows the platform theme and
        /// is framed by CustomBorder; Initialize then replaces the size and position.
        /// </summary>
        public Program() : base(Common.AppConstants.DefaultWindowSize, Common.AppConstants.DefaultWindowPosition, ThemeOptions.PlatformThemeEnabled, new CustomBorder())
        {
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            Initialize();
        }

        /// <summary>
        /// Order matters: window must be assigned before the size is computed, and the position is
        /// derived from that new size. ViewManager is created last so it adds its view to the
        /// prepared window.
        /// </summary>
        void Initialize()
        {
            Tizen.Log.Info("Notifications", "Program OnCreate");
            SetupLanguage();
            window = Window.Instance;
            window.SetTransparency(true);
            // Permits both landscape and both portrait orientations, plus no preference.
            List<Window.WindowOrientation> availableOrientations = new List<Window.WindowOrientation>{Window.WindowOrientation.Landscape,
            Window.WindowOrientation.LandscapeInverse, Window.WindowOrientation.NoOrientationPreference, Window.WindowOrientation.Portrait,
            Window.WindowOrientation.PortraitInverse};
            window.SetAvailableOrientations(availableOrientations);
            UpdateWindowSize();
            UpdateWindowPosition();
            window.BackgroundColor = Color.Transparent;
            window.OrientationChanged += OnWindowOrientationChanged;
            viewManager = new ViewManager();
        }

        //Update window size which is dependent on device display size and device Orientation
        void UpdateWindowSize()
        {
            // On a 1920 by 1080 landscape display this gives 960 by 540. In portrait, for example
            // 1080 by 1920, the halves are swapped, so the window is again 960 wide and 540 high.
            int width, height;
            if (Common.DeviceInfo.IsPortrait)
            {
                //These values are considered as 50% of the display size in portrait and landscape 
                width = Common.DeviceInfo.DisplayHeight / 2;
                height = Common.DeviceInfo.DisplayWidth / 2;
            }
            else
            {
                width = Common.DeviceInfo.DisplayWidth / 2;
                height = Common.DeviceInfo.DisplayHeight / 2;
            }
            //This value 52 is the size of bottom view used for border.
            window.WindowSize = new Size2D(width, height - 52.SpToPx());
            Tizen.Log.Info("Notifications", "width is: " + window.WindowSize.Width);
            Tizen.Log.Info("Notifications", "height is: " + window.WindowSize.Height);
        }

        //Update window posotion which is dependent on window size
        void UpdateWindowPosition()
        {
            int positionX, positionY;

            // Centers the window using integer division. On a 1920 by 1080 display, a 960 by 488
            // window gets X = 480 and Y = 296.
            positionX = (Common.DeviceInfo.DisplayWidth - window.WindowSize.Width) / 2;
            positionY = (Common.DeviceInfo.DisplayHeight - window.WindowSize.Height) / 2;
            window.WindowPosition = new Position2D(positionX, positionY);
            Tizen.Log.Info("Notifications", "position X is: " + window.WindowPosition.X);
            Tizen.Log.Info("Notifications", "position Y is: " + window.WindowPosition.Y);
        }

        void OnWindowOrientationChanged(object sender, WindowOrientationChangedEventArgs e)
        {
            Tizen.Log.Debug("Notifications", "orientation changed" + e.WindowOrientation);
            // Device info is refreshed first so that size and position use the display dimensions
            // after rotation.
            Common.DeviceInfo.UpdateDeviceInfo();
            UpdateWindowSize();
            UpdateWindowPosition();
        }

        void SetupLanguage()
        {
            //Set MultilingText Identifier
            MultilingualResourceManager = TextResources.Resources.ResourceManager;

            // The locale is set once now and again after every system language change.
            Tizen.System.SystemSettings.LocaleLanguageChanged += (s, e) => SetLocale();
            SetLocale();
        }

        protected override void OnTerminate()
        {
            // Releases the view layer before the base class terminates the app.
            viewManager.Dispose();
            base.OnTerminate();
        }

        static void Main(string[] args)
        {
            var app = new Program();
            app.Run(args);
        }

        internal static void SetLocale()
        {
            try
            {
                // A platform locale such as en_US becomes en-US, the form CultureInfo expects. Any
                // failure, such as an unknown culture name, is only logged and leaves the cultures
                // unchanged.
                var cultureName = Tizen.System.SystemSettings.LocaleLanguage.Replace("_", "-");
                var culture = CultureInfo.CreateSpecificCulture(cultureName);
                CultureInfo.CurrentCulture = culture;
                TextResources.Resources.Culture = culture;
            }
            catch (Exception e)
            {
                Tizen.Log.Error("Notifications", "Setting Language failed" + e.Message);
            }
        }
    }
}
