/*
 * Keeps the launcher's list of installed apps that are not marked no-display, sorted by label, and
 * feeds it to AppViewModel. The list is shown either in AppView or, in select mode, in
 * SelectAppsView inside the default window. The constructor starts the installed-app query and
 * subscribes to package install and uninstall events. Those events later keep appList and the view
 * model in step. SetupView must run before LaunchSelectMode, because only SetupView sets the
 * window field. AppsSelected passes the view model's selection on to the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apps.ViewModels;
using Apps.Views;
using Tizen;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Notification = Tizen.NUI.Components.Notification;
using Timer = System.Timers.Timer;



namespace Apps
{
    internal class ViewManager
    {
        #region Fields

        /// <summary>
        /// Built from deferred LINQ calls (OrderBy, Where, Append); each update wraps the previous
        /// sequence rather than copying it.
        /// </summary>
        private IEnumerable<ApplicationInfo> appList;

        private AppViewModel appViewModel;

        private AppView appView;

        private SelectAppsView selectAppsView;

        private Window window;

        private Timer timer;

        /// <summary>
        /// Consumed by the first UpdateViewModel() call and then set to null.
        /// </summary>
        private Task<IEnumerable<ApplicationInfo>> AppListTask;

        #endregion // Fields

        public ViewManager()
        {
            // The query runs while Init continues and the views are set up on the main loop.
            AppListTask = CreateAppList();
            appViewModel = new AppViewModel();
            PackageManager.InstallProgressChanged += OnInstallProgressChanged;
            PackageManager.UninstallProgressChanged += OnUninstallProgressChanged;
        }

        #region Methods

        public void SetupView()
        {
            Log.Debug("AppsApplication", "SetupView start");
            appView = new AppView();
            appView.BindingContext = appViewModel;
            appView.SetBinding(AppView.AppRemoveCommandProperty, "AppRemoveCommand");
            appView.SetBinding(RecyclerView.ItemsSourceProperty, "AppListSource");

            window = NUIApplication.GetDefaultWindow();
            window.Add(appView);
            // Window.Resized is subscribed only after 500 ms, so resizes before then do not call
            // UpdateSize.
            timer = new Timer(500);
            timer.Elapsed += (s, e) =>
            {
                // Elapsed runs on a pool thread; the window is only touched on the main loop.
                Tizen.Applications.CoreApplication.Post(() => window.Resized += OnWindowResized);
                // Stopping after the first tick makes the handler attach exactly once.
                timer.Stop();
            };
            timer.Start();

            Log.Debug("AppsApplication", "SetupView end");
        }

        public void UpdateViewModel()
        {
            Log.Debug("AppsApplication", "UpdateViewModel");
            // The first call takes the result of the query started in the constructor; each later
            // one (a resume) queries again, so apps installed or uninstalled meanwhile show as they are.
            UpdateViewModel(AppListTask ?? CreateAppList());
            AppListTask = null;
        }

        public void CleanUp()
        {
            PackageManager.InstallProgressChanged -= OnInstallProgressChanged;
            PackageManager.UninstallProgressChanged -= OnUninstallProgressChanged;
            appView?.Dispose();
            appView = null;
            selectAppsView?.Dispose();
            selectAppsView = null;
        }

        public void LaunchSelectMode(List<string> invalidApps)
        {
            Log.Debug("AppsApplication", "LaunchSelectMode");
            // Select mode replaces the normal AppView rather than stacking over it.
            if (appView != null)
            {
                appView?.Dispose();
                appView = null;
            }
            else
            {
                Log.Error("AppsApplication", "AppView is null");
            }

            // With pinned ids, a fresh query is filtered; without them, the plain path reuses the
            // constructor's query on its first use.
            if (invalidApps != null)
            {
                UpdateViewModel(CreateAppList(), invalidApps);
            }
            else
            {
                UpdateViewModel();
            }
            // A second launch reuses the existing SelectAppsView, but its bindings and the relay
            // handler below are added again.
            if (selectAppsView == null)
            {
                selectAppsView = new SelectAppsView();
            }
            appViewModel.CreateSelectModeFields();
            selectAppsView.BindingContext = appViewModel;
            selectAppsView.SetBinding(RecyclerView.ItemsSourceProperty, "AppListSource");
            selectAppsView.SetBinding(CollectionView.SelectionChangedCommandProperty, "SelectionChangedCommand");
            // Program subscribes to AppsSelected in SetAppSelectedEvent, before this relay can
            // fire.
            appViewModel.AppsSelected += (object sender, List<string> e) =>
            {
                AppsSelected.Invoke(this, e);
            };
            // Depends on window having been set in SetupView.
            window.Add(selectAppsView);
        }

        private void OnWindowResized(object sender, Window.ResizedEventArgs e)
        {
            appView?.UpdateSize();
            selectAppsView?.UpdateSize();
        }

        private Task<IEnumerable<ApplicationInfo>> CreateAppList()
        {
            var filter = new ApplicationInfoFilter();
            // Excludes no-display apps, the same rule OnInstallProgressChanged applies through
            // IsNoDisplay.
            filter.Filter.Add("PACKAGE_INFO_PROP_APP_NODISPLAY", "False");
            return ApplicationManager.GetInstalledApplicationsAsync(filter);
        }

        private void UpdateViewModel(Task<IEnumerable<ApplicationInfo>> appListTask)
        {
            Log.Debug("AppsApplication", "UpdateViewModel start");
            // Blocks the calling thread until the query finishes.
            appListTask.Wait();
            appList = appListTask.Result;
            appList = appList.OrderBy(c => c.Label);
            appViewModel.CreateData(appList);
            Log.Debug("AppsApplication", "UpdateViewModel end");
        }

        private void UpdateViewModel(Task<IEnumerable<ApplicationInfo>> appListTask, List<string> invalidApps)
        {
            Log.Debug("AppsApplication", "UpdateViewModel start");
            appListTask.Wait();
            appList = appListTask.Result;
            appList = appList.OrderBy(c => c.Label);
            // The foreach variable is captured per iteration, so each deferred Where keeps its own
            // id. For example, ["a","b"] stacks two filters that drop both apps.
            foreach (string appId in invalidApps)
            {
                appList = appList.Where(c => c.ApplicationId != appId);
            }
            appViewModel.CreateData(appList);
            Log.Debug("AppsApplication", "UpdateViewModel End");
        }

        private void OnInstallProgressChanged(object sender, PackageManagerEventArgs e)
        {
            Log.Debug("AppsApplication", "OnInstallProgressChanged");
            // Only Completed is handled; intermediate progress events are ignored.
            if (e.State == PackageEventState.Completed)
            {
                var package = PackageManager.GetPackage(e.PackageId);
                foreach (var app in package.GetApplications())
                {
                    if (app.IsNoDisplay == false)
                    {
                        appList = appList.Append(app);
                        appViewModel.InsertApp(app);
                    }
                }
                appList = appList.OrderBy(c => c.Label);
            }
        }

        private void OnUninstallProgressChanged(object sender, PackageManagerEventArgs e)
        {
            Log.Debug("AppsApplication", "OnUninstallProgressChanged");
            if (e.State == PackageEventState.Completed)
            {
                Tizen.Log.Info("AppsApplication", $"Package id is : {e.PackageId}");
                // The cached list is walked before it is filtered, so every app of the removed
                // package is also removed from the view model.
                foreach (var app in appList)
                {
                    if (app.PackageId == e.PackageId)
                    {
                        appViewModel.RemoveApp(app.ApplicationId);
                    }
                }
                appList = appList.Where(c => c.PackageId != e.PackageId);

                Notification.MakeToast("App has been uninstalled successfully", Notification.ToastBottom).Post(Notification.ToastShort);
            }
            else if (e.State == PackageEventState.Failed)
            {
                // A failed uninstall only shows a toast; appList and the view model are left
                // unchanged.
                Notification.MakeToast("This app can't be uninstalled", Notification.ToastBottom).Post(Notification.ToastShort);
            }
        }
        #endregion // Methods

        #region Events

        /// <summary>
        /// Carries the application ids the user chose in select mode.
        /// </summary>
        public event EventHandler<List<string>> AppsSelected;

        #endregion
    }
}
