using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Tizen.Applications;
using Tizen.Applications.NotificationEventListener;
using Tizen.NUI.Binding;
using TaskBar.Common;
using TaskBar.Core;

namespace TaskBar.ViewModels
{
    /// <summary>
    /// One app on the bar as its item view binds it: icon, running state, the entries of its more
    /// menu and what choosing each one does; Clear deletes the notifications the app posted. A row
    /// makes new items whenever anything changes.
    /// </summary>
    class AppItemViewModel
    {
        public AppItemViewModel(ApplicationInfo app, bool isRunning, bool isQuickAccessApp, bool hasNotifications)
        {
            AppId = app.ApplicationId;
            PackageId = app.PackageId;
            Label = app.Label;
            IconUrl = app.IconPath;
            IsRunning = isRunning;
            IsQuickAccessApp = isQuickAccessApp;

            // A quick-access app is not pinned yet, so it offers Pin where a pinned app offers Unpin.
            MoreMenuItems = new List<string>() { Resources.Text.OpenApp, isQuickAccessApp ? Resources.Text.PinApp : Resources.Text.UnpinApp };
            if (isRunning)
            {
                MoreMenuItems.Add(Resources.Text.CloseApp);
            }
            if (hasNotifications)
            {
                MoreMenuItems.Add(Resources.Text.ClearNotification);
            }
            if (PackageManager.GetPackage(PackageId).IsRemovable)
            {
                MoreMenuItems.Add(Resources.Text.UninstallApp);
            }

            AppSelectCommand = new Command(() => TaskBarAppsLauncher.LaunchApp(AppId));
            MenuItemSelectCommand = new Command<string>(OnMenuItemSelected);
        }

        public string AppId { get; }

        public string PackageId { get; }

        public string Label { get; }

        public string IconUrl { get; }

        public bool IsRunning { get; }

        public bool IsQuickAccessApp { get; }

        /// <summary>
        /// Text keys of the more menu entries, in menu order.
        /// </summary>
        public List<string> MoreMenuItems { get; }

        public ICommand AppSelectCommand { get; }

        /// <summary>
        /// Runs the more menu entry whose text key it is given.
        /// </summary>
        public ICommand MenuItemSelectCommand { get; }

        /// <summary>
        /// The items of one row, in the order of the IDs given, for those that are installed apps
        /// shown to the user.
        /// </summary>
        public static List<object> CreateRow(IEnumerable<string> appIds, IEnumerable<ApplicationInfo> installedApps, ICollection<string> runningAppIds, bool isQuickAccessApp)
        {
            List<object> row = new List<object>();
            List<string> notifyingAppIds = NotificationListenerManager.GetList().Select(notification => notification.AppID).ToList();
            foreach (string appId in appIds)
            {
                ApplicationInfo app = installedApps.FirstOrDefault(info => info.ApplicationId == appId);
                if (app != null && !app.IsNoDisplay)
                {
                    row.Add(new AppItemViewModel(app, runningAppIds.Contains(appId), isQuickAccessApp, notifyingAppIds.Contains(appId)));
                }
            }
            return row;
        }

        private void OnMenuItemSelected(string textKey)
        {
            switch (textKey)
            {
                case Resources.Text.OpenApp:
                    TaskBarAppsLauncher.LaunchApp(AppId);
                    break;
                case Resources.Text.UnpinApp:
                    PinnedApps.Unpin(new List<string>() { AppId });
                    break;
                case Resources.Text.PinApp:
                    PinnedApps.Pin(new List<string>() { AppId });
                    break;
                case Resources.Text.CloseApp:
                    new ApplicationRunningContext(AppId).Terminate();
                    break;
                case Resources.Text.ClearNotification:
                    foreach (NotificationEventArgs notification in NotificationListenerManager.GetList().Where(notification => notification.AppID == AppId))
                    {
                        NotificationListenerManager.Delete(notification.AppID, notification.UniqueNumber);
                    }
                    break;
                case Resources.Text.UninstallApp:
                    PackageManager.Uninstall(PackageId);
                    break;
            }
        }
    }
}
