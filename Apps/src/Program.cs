/*
 * Runs a Tizen NUI launcher that shows installed apps and can also act as an app picker for a
 * caller. OnPreCreate starts Init on a pool thread, which sets up language handling and builds the
 * ViewManager. Init then posts view creation to the main loop. The static initTask is waited on
 * before any later code touches viewManager. An app control carrying a "taskBar" extra sets
 * taskbarlaunched and keeps the arguments, which switches the app into select mode. Without it,
 * each resume refreshes the app list instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

using Apps.Core;
using Apps.TextResources;
using Apps.ViewModels;
using Apps.Views;

using Tizen;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen.System;


namespace Apps
{
    /// Program Class
    public class Program : NUIApplication
    {
        #region Fields

        /// <summary>
        /// Created on Init's pool thread, so every reader waits on initTask first.
        /// </summary>
        private static ViewManager viewManager;
        /// <summary>
        /// Set in OnPreCreate, before OnCreate, OnResume or OnAppControlReceived run, so their Wait
        /// calls never see null.
        /// </summary>
        private static Task initTask;

        /// <summary>Main window.</summary>
        private Window window;

        /// <summary>AppsApplication App control ReceivedEventArgs.</summary>
        private Tizen.Applications.AppControlReceivedEventArgs appControlArgs;

        /// <summary>
        /// Becomes true only when an app control carries the "taskBar" key; it picks select mode
        /// over the plain refresh in OnResume.
        /// </summary>
        private bool taskbarlaunched = false;

        #endregion // Fields

        #region Methods

        /// <summary>
        /// The window starts at 1x1 at the origin; WindowManager.UpdateWindowPositionSize in
        /// OnCreate gives it its real geometry.
        /// </summary>
        public Program(CustomBorder appBorder) : base(new Size2D(1, 1), new Position2D(0, 0), ThemeOptions.PlatformThemeEnabled, appBorder)
        {

        }

        /// <summary>
        /// Init
        /// </summary>
        private Task Init()
        {
            // Runs off the main thread, so language setup and the installed-app query started by
            // the ViewManager constructor overlap with OnCreate.
            return Task.Run(() =>
            {
                Log.Debug("AppsApplication", "Init start");


                SetupLanguage();

                viewManager = new ViewManager();
                // NUI views must be built on the main loop, so view creation is posted back there.
                Tizen.Applications.CoreApplication.Post(() =>
                {
                    Log.Debug("AppsApplication", "MainContext Post");
                    viewManager.SetupView();
                    // Runs after SetupView, so in select mode LaunchSelectMode finds an AppView to
                    // dispose and the window field already set.
                    ManageTaskbarView();
                });
                Log.Debug("AppsApplication", "Init end");
                return true;
            });
        }

        private void ManageTaskbarView()
        {
            Log.Debug("AppsApplication", "ManageTaskbarView");

            if (taskbarlaunched)
            {
                initTask.Wait();

                // Pinned app ids become the invalidApps that LaunchSelectMode filters out of the
                // selectable list.
                if (appControlArgs.ReceivedAppControl.ExtraData.TryGet("taskBarPinnedApps", out IEnumerable<string> pinnedApps))
                {
                    viewManager.LaunchSelectMode((List<string>)pinnedApps);
                }
                else
                {
                    // Null makes LaunchSelectMode show the unfiltered list.
                    viewManager.LaunchSelectMode(null);
                }
            }
        }

        /// <summary>
        /// OnPreCreate! We can add services like Data preloading and running asynchronous tasks ahead of OnCreate to make awake work done.
        /// </summary>
        protected override void OnPreCreate()
        {
            base.OnPreCreate();
            initTask = Init();
        }

        /// <summary>
        /// Called when the application is created.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            window = NUIApplication.GetDefaultWindow();
            window.SetTransparency(true);
            var availableOri = new List<Window.WindowOrientation>(new Window.WindowOrientation[]{Window.WindowOrientation.Landscape,
            Window.WindowOrientation.LandscapeInverse, Window.WindowOrientation.Portrait, Window.WindowOrientation.PortraitInverse});
            window.SetAvailableOrientations(availableOri);

            // The same call runs again on every orientation change.
            WindowManager.UpdateWindowPositionSize();
            window.BackgroundColor = Color.Transparent;
            window.KeyEvent += OnKeyEvent;
            window.OrientationChanged += OnWindowOrientationChanged;
        }

        /// <summary>
        /// Called after app is resumed
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // In select mode the view model holds a filtered list; refreshing here would rebuild
            // it without the pinned-app filter.
            if (!taskbarlaunched)
            {
                initTask.Wait();
                viewManager.UpdateViewModel();
            }
        }

        /// <summary>
        /// Called after app receives an appcontrol
        /// </summary>
        protected override void OnAppControlReceived(Tizen.Applications.AppControlReceivedEventArgs e)
        {
            base.OnAppControlReceived(e);

            var extraData = e.ReceivedAppControl.ExtraData;
            if (extraData != null)
            {
                // Only the "taskBar" key changes behaviour; app controls without it or without
                // extra data fall through to the log line.
                if (extraData.TryGet("taskBar", out string taskBarValue))
                {
                    taskbarlaunched = true;
                    appControlArgs = e;
                    if (taskBarValue != "SelectApps")
                    {
                        this.Exit();
                    }

                    Log.Debug("AppsApplication", "AppControl Received from taskBar");
                    // viewManager must exist before SetAppSelectedEvent subscribes to it.
                    initTask.Wait();
                    SetAppSelectedEvent();
                }
            }
            Log.Debug("AppsApplication", "End");
        }

        private void SetAppSelectedEvent()
        {
            // Raised through ViewManager, which relays AppViewModel.AppsSelected once select mode
            // is launched.
            viewManager.AppsSelected += (object sender, List<string> selectedApps) =>
            {
                // If the caller asked for no reply, nothing is sent and the app stays open.
                if (appControlArgs.ReceivedAppControl.IsReplyRequest)
                {
                    var replyAppControl = new Tizen.Applications.AppControl()
                    {
                        ApplicationId = "org.tizen.Apps",
                        Operation = "http://tizen.org/appcontrol/operation/send",
                    };
                    // The caller reads the chosen application ids under the "SelectedApps" key.
                    replyAppControl.ExtraData?.Add("SelectedApps", selectedApps);
                    appControlArgs.ReceivedAppControl.ReplyToLaunchRequest(replyAppControl, AppControlReplyResult.Succeeded);
                    Exit();
                }
            };
        }

        private void OnWindowOrientationChanged(object sender, WindowOrientationChangedEventArgs e)
        {
            Log.Debug("AppsApplication", "orientation changed" + e.WindowOrientation);
            WindowManager.UpdateWindowPositionSize();
        }

        /// <summary>
        /// To Setup Language changed Callbacks
        /// </summary>
        private static void SetupLanguage()
        {
            //This Manager enables you to set currentCulture and run time Language change in applications .*/
            NUIApplication.MultilingualResourceManager = Resources.ResourceManager;

            /*To get the current Language setting from system*/
            SystemSettings.LocaleLanguageChanged += SystemLanguageUpdated;
        }

        protected override void OnTerminate()
        {
            // Unsubscribes the package events and disposes both views before the base termination
            // runs.
            viewManager.CleanUp();
            base.OnTerminate();            
        }

        /// <summary>
        /// Called when application recieves key event.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="e">Key Event Arguments.</param>
        public void OnKeyEvent(object sender, Window.KeyEventArgs e)
        {
            // Acting only on key down means one press of Back or Escape leads to one exit, not a
            // second one on release.
            if (e.Key.State == Key.StateType.Down && (e.Key.KeyPressedName == "XF86Back" || e.Key.KeyPressedName == "Escape"))
            {
                Exit();
            }
        }

        /// <summary>
        /// The main function of the application.
        /// </summary>
        /// <param name="args">The arguments passed to the application.</param>
        static void Main(string[] args)
        {
            var app = new Program(new CustomBorder());
            app.Run(args);
        }

        private static void SystemLanguageUpdated(object s, LocaleLanguageChangedEventArgs e)
        {
            try
            {
                // System locales use underscores, for example "en_US", while .NET culture names
                // use hyphens, so the value becomes "en-US".
                string language = SystemSettings.LocaleLanguage.Replace("_", "-");
                CultureInfo new_culture = CultureInfo.CreateSpecificCulture(language);
                CultureInfo.CurrentCulture = new_culture;
                Resources.Culture = new_culture;
            }
            catch (Exception ex)
            {
                // An unknown culture name lands here and leaves the previous culture in place.
                Log.Error("AppsApplication", "Setting Language failed" + ex.Message);
            }
        }

        #endregion // Methods
    }
}
