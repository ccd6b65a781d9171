/*
 * Fills an observable list of notification models from the notifications the platform listener
 * currently reports. Each entry becomes one model carrying its app id, unique number, title and
 * content.
 */
using Tizen.Applications.NotificationEventListener;
using System.Collections.ObjectModel;
using Tizen;
using System.Collections;
using System.Collections.Generic;
using  Notifications.Models;
using System;

namespace Notifications.ViewModels
{
    internal class NotificationsListViewModel : ObservableCollection<NotificationsModel>
    {

        public NotificationsListViewModel()
        {
            CreateData();
        }

       public void CreateData()
        {
            // Clearing first makes each call a full rebuild instead of appending duplicates.
            Clear();
            try
            {
                IList<NotificationEventArgs> notificationsList = NotificationListenerManager.GetList();
                // A null or empty result leaves the collection empty.
                if (notificationsList == null || notificationsList.Count == 0)
                {
                    return;
                }
                foreach (NotificationEventArgs notify in notificationsList)
                {
                    Log.Info("Notifications", "Notifications Title:" + notify.Title);
                    Add(new NotificationsModel(notify.AppID, notify.UniqueNumber, notify.Title, notify.Content));
                }
            } catch (Exception e)
            {
                // When an exception occurs, the models added before it stay in the list.
                Log.Info("Notifications", "Exception:" + e.Message);
            }
        }
    }
}
