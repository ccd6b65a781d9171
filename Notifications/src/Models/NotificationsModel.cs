using System;
using Tizen.Applications.NotificationEventListener;
using Tizen.NUI.Binding;

namespace Notifications.Models
{
    /// <summary>
    /// One row of the list: the notification's title, its content as the subtitle, and the bin
    /// button's command, which deletes this notification.
    /// </summary>
    internal class NotificationsModel
    {
        private readonly string appId;

        public NotificationsModel(string appId, int uniqueNumber, string title, string content)
        {
            this.appId = appId;
            UniqueNumber = uniqueNumber;
            Title = title;
            SubTitle = content;
            ClearNotificationCommand = new Command(OnClearNotification);
        }

        public int UniqueNumber { get; }

        public string Title { get; }

        public string SubTitle { get; }

        public Command ClearNotificationCommand { get; }

        private void OnClearNotification()
        {
            try
            {
                NotificationListenerManager.Delete(appId, UniqueNumber);
            }
            catch (Exception e)
            {
                Tizen.Log.Error("Notifications", "Delete failed: " + e.Message);
            }
        }
    }
}
