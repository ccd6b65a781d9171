using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Tizen.Applications;
using Tizen.Applications.NotificationEventListener;
using TaskBar.Core;

namespace TaskBar.ViewModels
{
    /// <summary>
    /// The pinned apps row: one item per pinned app, in pinned order, following the running apps,
    /// notifications, pins and unpins, uninstalls and the apps the picker sends back.
    /// </summary>
    class ApplicationsViewModel : INotifyPropertyChanged, IDisposable
    {
        private List<object> buttonsInfo;

        public ApplicationsViewModel()
        {
            PinnedApps.Changed += UpdateButtonsInfo;
            TaskBarAppsLauncher.AppsSelected += OnAppsSelected;
            ApplicationManager.ApplicationLaunched += OnAppsChanged;
            ApplicationManager.ApplicationTerminated += OnAppsChanged;
            NotificationListenerManager.Added += OnAppsChanged;
            NotificationListenerManager.Deleted += OnAppsChanged;
            PackageManager.UninstallProgressChanged += OnUninstallProgressChanged;
            UpdateButtonsInfo();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new list on each change: the view empties the list it replaces.
        /// </summary>
        public List<object> ButtonsInfo => buttonsInfo;

        /// <summary>
        /// Every pinned app ID, for the picker to leave out.
        /// </summary>
        public List<string> GetPinnedAppsList()
        {
            return PinnedApps.Read();
        }

        public void Dispose()
        {
            PinnedApps.Changed -= UpdateButtonsInfo;
            TaskBarAppsLauncher.AppsSelected -= OnAppsSelected;
            ApplicationManager.ApplicationLaunched -= OnAppsChanged;
            ApplicationManager.ApplicationTerminated -= OnAppsChanged;
            NotificationListenerManager.Added -= OnAppsChanged;
            NotificationListenerManager.Deleted -= OnAppsChanged;
            PackageManager.UninstallProgressChanged -= OnUninstallProgressChanged;
        }

        private void OnAppsSelected(List<string> selectedApps)
        {
            PinnedApps.Pin(selectedApps);
        }

        private void OnAppsChanged(object sender, EventArgs e)
        {
            UpdateButtonsInfo();
        }

        /// <summary>
        /// An uninstalled app leaves the pinned apps.
        /// </summary>
        private async void OnUninstallProgressChanged(object sender, PackageManagerEventArgs e)
        {
            if (e.State == PackageEventState.Completed)
            {
                IEnumerable<ApplicationInfo> installedApps = await ApplicationManager.GetInstalledApplicationsAsync();
                PinnedApps.Unpin(PinnedApps.Read().Where(appId => !installedApps.Any(app => app.ApplicationId == appId)).ToList());
            }
        }

        private async void UpdateButtonsInfo()
        {
            IEnumerable<ApplicationInfo> installedApps = await ApplicationManager.GetInstalledApplicationsAsync();
            IEnumerable<ApplicationRunningContext> runningApps = await ApplicationManager.GetRunningApplicationsAsync();
            buttonsInfo = AppItemViewModel.CreateRow(PinnedApps.Read(), installedApps, runningApps.Select(app => app.ApplicationId).ToList(), false);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonsInfo)));
        }
    }
}
