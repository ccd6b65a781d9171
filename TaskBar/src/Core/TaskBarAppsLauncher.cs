using System;
using System.Collections.Generic;
using Tizen;
using Tizen.Applications;
using TaskBar.Common;

namespace TaskBar.Core
{
    /// <summary>
    /// Sends the task bar's launch requests: an app from the bar, and the apps grid in its picker
    /// mode, whose reply names the apps to pin.
    /// </summary>
    static class TaskBarAppsLauncher
    {
        private const string AppsApplicationId = "org.tizen.Apps";

        /// <summary>
        /// Raised with the IDs in the picker's SelectedApps reply.
        /// </summary>
        public static event Action<List<string>> AppsSelected;

        public static void LaunchApp(string appId)
        {
            AppControl.SendLaunchRequest(new AppControl() { ApplicationId = appId });
        }

        /// <summary>
        /// Opens the apps grid as a picker that leaves out the pinned apps; it answers with the
        /// chosen IDs under SelectedApps.
        /// </summary>
        public static void LaunchAppsApplicationPinMode(List<string> pinnedApps)
        {
            AppControl request = new AppControl()
            {
                ApplicationId = AppsApplicationId,
            };
            request.ExtraData.Add("taskBar", "SelectApps");
            request.ExtraData.Add("taskBarPinnedApps", pinnedApps);
            AppControl.SendLaunchRequest(request, OnAppsApplicationReplied);
        }

        private static void OnAppsApplicationReplied(AppControl launchRequest, AppControl replyRequest, AppControlReplyResult result)
        {
            if (result != AppControlReplyResult.Succeeded || !replyRequest.ExtraData.TryGet("SelectedApps", out IEnumerable<string> selectedApps))
            {
                Log.Info(Resources.LogTag, "No apps selected: " + result);
                return;
            }
            AppsSelected?.Invoke(new List<string>(selectedApps));
        }
    }
}
