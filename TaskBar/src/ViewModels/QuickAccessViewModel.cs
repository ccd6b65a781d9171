/*
 * Builds the quick-access row from the running apps that are not pinned, keeping the order the
 * running-app query returns. Pin changes, launches, terminations and notification changes each
 * trigger a rebuild into a fresh item list. The PropertyChanged event then tells the bound view to
 * swap lists. The constructor subscribes and builds once, and Dispose removes the same handlers.
 */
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
    /// The quick-access row: the running apps that are not pinned, in the order they started, so
    /// they can be reached, pinned or closed from the bar.
    /// </summary>
    class QuickAccessViewModel : INotifyPropertyChanged, IDisposable
    {
        private List<object> buttonsInfo;

        public QuickAccessViewModel()
        {
            PinnedApps.Changed += UpdateButtonsInfo;
            ApplicationManager.ApplicationLaunched += OnAppsChanged;
            ApplicationManager.ApplicationTerminated += OnAppsChanged;
            NotificationListenerManager.Added += OnAppsChanged;
            NotificationListenerManager.Deleted += OnAppsChanged;
            // Builds the first row now, because the subscribed events fire only on later changes.
            UpdateButtonsInfo();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new list on each change: the view empties the list it replaces.
        /// </summary>
        public List<object> ButtonsInfo => buttonsInfo;

        /// <summary>
        /// Detaches from the static event sources so they stop holding and rebuilding this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            PinnedApps.Changed -= UpdateButtonsInfo;
            ApplicationManager.ApplicationLaunched -= OnAppsChanged;
            ApplicationManager.ApplicationTerminated -= OnAppsChanged;
            NotificationListenerManager.Added -= OnAppsChanged;
            NotificationListenerManager.Deleted -= OnAppsChanged;
        }

        private void OnAppsChanged(object sender, EventArgs e)
        {
            UpdateButtonsInfo();
        }

        /// <summary>
        /// Each call reads fresh state. When calls overlap, whichever finishes last sets
        /// buttonsInfo.
        /// </summary>
        private async void UpdateButtonsInfo()
        {
            IEnumerable<ApplicationInfo> installedApps = await ApplicationManager.GetInstalledApplicationsAsync();
            IEnumerable<ApplicationRunningContext> runningApps = await ApplicationManager.GetRunningApplicationsAsync();
            List<string> pinnedApps = PinnedApps.Read();
            // Filtering out pinned IDs moves an app to the pinned row as soon as
            // PinnedApps.Changed rebuilds this row.
            List<string> quickAccessApps = runningApps.Select(app => app.ApplicationId).Where(appId => !pinnedApps.Contains(appId)).ToList();
            // The same list is passed as the IDs and the running set, since every ID here is
            // running. Passing true makes each item offer Pin.
            buttonsInfo = AppItemViewModel.CreateRow(quickAccessApps, installedApps, quickAccessApps, true);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonsInfo)));
        }
    }
}
