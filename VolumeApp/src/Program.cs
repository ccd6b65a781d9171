/*
 * Starts the application. On create, it makes the window transparent, allows every orientation,
 * grabs the volume-up and volume-down keys in shared mode, builds the ViewManager and hides the
 * window. The first app control request only marks the app as launched; each later one starts the
 * auto-hide timer and shows and raises the window. Orientation changes reposition the panel, and
 * termination ungrabs the keys, detaches the orientation handler and disposes the ViewManager.
 */
using System;
using System.Collections.Generic;
using Tizen.Applications;
using Tizen.NUI;
using VolumeApp.Core;

namespace VolumeApp
{
    /// <summary>
    /// Main Entry of the Application.
    /// </summary>
    class Program : NUIApplication
    {
        private Window window;

        /// <summary>
        /// Key codes passed to GrabKey and UngrabKey; ViewManager's key handler matches keys by
        /// name, not by these codes.
        /// </summary>
        private const int KeyVolumeUp = 200;

        private const int KeyVolumeDown = 201;

        private ViewManager viewManager;

        /// <summary>
        /// Stays false until the first app control request has been handled, which lets
        /// OnAppControlReceived tell that first request apart from later ones.
        /// </summary>
        private bool IsLaunched = false;

        /// <summary>
        /// Main Constructor.
        /// </summary>
        public Program() : base(NUIApplication.ThemeOptions.PlatformThemeEnabled)
        {
        }

        /// <summary>
        /// Overrided a method to make initial settings to run this application
        /// </summary>
        protected override void OnCreate()
        {
            const string TAG = "VOLUME_APP";

            Tizen.Log.Debug(TAG, $"On Create called ");

            base.OnCreate();

            window = Window.Instance;

            window.SetTransparency(true);
            window.BackgroundColor = Color.Transparent;

            ApplyWindowOrientation();

            GrabKeys();

            // ViewManager starts its timer on construction; the window is hidden afterwards, so
            // nothing shows until a volume key or a later app control request brings it up.
            viewManager = new ViewManager();

            window.Hide();

            window.OrientationChanged += OnWindowOrientationChanged;
        }

        /// <summary>
        /// Overrided method to de-initialize the objects before Termination
        /// </summary>
        protected override void OnTerminate()
        {
            const string TAG = "VOLUME_APP";

            Tizen.Log.Debug(TAG, $"On Terminate called");

            base.OnTerminate();

            UnGrabKeys();

            window.OrientationChanged -= OnWindowOrientationChanged;

            // Keys are ungrabbed and the orientation handler detached before the ViewManager is
            // disposed, since OnWindowOrientationChanged calls into it.
            viewManager.Dispose();

            viewManager = null;
        }

        /// <summary>
        /// Overrided Method to handle the App Control
        /// </summary>
        protected override void OnAppControlReceived(AppControlReceivedEventArgs e)
        {
            const string TAG = "VOLUME_APP";

            Tizen.Log.Debug(TAG, $"On AppControlReceived ");
            base.OnAppControlReceived(e);

            // The first request only sets the flag, so starting the app leaves the window hidden.
            if (IsLaunched)
            {
                viewManager?.StartTimer();
                window.Show();
                window.Raise();
            }

            IsLaunched = true;
        }

        /// <summary>
        /// The main entry point of the application.
        /// </summary>
        [STAThreadAttribute()]
        static void Main(string[] args)
        {
            Program app = new Program();
            app.Run(args);
        }

        private void ApplyWindowOrientation()
        {
            List<Window.WindowOrientation> orientations = new List<Window.WindowOrientation>()
            {
                Window.WindowOrientation.Landscape,
                Window.WindowOrientation.LandscapeInverse,
                Window.WindowOrientation.NoOrientationPreference,
                Window.WindowOrientation.Portrait,
                Window.WindowOrientation.PortraitInverse,
            };

            window.SetAvailableOrientations(orientations);
        }

        private void GrabKeys()
        {
            // A failed grab is only logged, and creation continues either way.
            if (!window.GrabKey(KeyVolumeUp, Window.KeyGrabMode.Shared))
            {
                const string TAG = "VOLUME_APP";
                Tizen.Log.Error(TAG, "Failed to GrabKey " + KeyVolumeUp);
            }

            if (!window.GrabKey(KeyVolumeDown, Window.KeyGrabMode.Shared))
            {
                const string TAG = "VOLUME_APP";
                Tizen.Log.Error(TAG, "Failed to GrabKey " + KeyVolumeDown);
            }
        }

        private void UnGrabKeys()
        {
            if (!window.UngrabKey(KeyVolumeUp))
            {
                const string TAG = "VOLUME_APP";
                Tizen.Log.Error(TAG, "Failed to UnGrabKey " + KeyVolumeUp);
            }

            if (!window.UngrabKey(KeyVolumeDown))
            {
                const string TAG = "VOLUME_APP";
                Tizen.Log.Error(TAG, "Failed to UnGrabKey " + KeyVolumeDown);
            }
        }

        private void OnWindowOrientationChanged(object sender, WindowOrientationChangedEventArgs e)
        {
            const string TAG = "VOLUME_APP";

            Tizen.Log.Debug(TAG, "Current orientation is: " + e.WindowOrientation);

            // Recomputes the panel position for the new screen dimensions and re-adds a shown
            // dialog.
            viewManager.UpdateMainView();
        }
    }
}
