using System;
using System.ComponentModel;
using System.Linq;
using Notifications.Models;
using Tizen.Applications.NotificationEventListener;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace Notifications.ViewModels
{
    /// <summary>
    /// Backs the list screen: the rows, whether there are any, selection of a row and clearing all.
    /// The rows are reloaded whenever a notification is posted or deleted.
    /// </summary>
    internal class NotificationsViewModel : INotifyPropertyChanged
    {
        private bool isNotificationsPresent;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<NotificationEventArgs> NotificationSelected;

        public NotificationsViewModel()
        {
            NotificationsListSource = new NotificationsListViewModel();
            IsNotificationsPresent = NotificationsListSource.Count > 0;
            SelectionChangedCommand = new Command<SelectionChangedEventArgs>(OnSelectionChanged);
            ClearAllNotificationsCommand = new Command(OnClearAllNotifications);
            BackCommand = new Command(() => Tizen.Applications.Application.Current.Exit());
            NotificationListenerManager.Added += (s, e) => UpdateNotifications();
            NotificationListenerManager.Deleted += (s, e) => UpdateNotifications();
        }

        public NotificationsListViewModel NotificationsListSource { get; }

        public bool IsNotificationsPresent
        {
            get => isNotificationsPresent;
            set
            {
                if (isNotificationsPresent != value)
                {
                    isNotificationsPresent = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNotificationsPresent)));
                }
            }
        }

        public Command SelectionChangedCommand { get; }

        public Command ClearAllNotificationsCommand { get; }

        /// <summary>The back button on the list ends the program, as the back key does there.</summary>
        public Command BackCommand { get; }

        private void UpdateNotifications()
        {
            NotificationsListSource.CreateData();
            IsNotificationsPresent = NotificationsListSource.Count > 0;
        }

        private void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Clearing the selection on return to the list also comes here, with nothing chosen.
            if (!(e?.CurrentSelection.FirstOrDefault() is NotificationsModel chosen))
            {
                return;
            }
            NotificationEventArgs notification = NotificationListenerManager.GetList().FirstOrDefault(n => n.UniqueNumber == chosen.UniqueNumber);
            if (notification != null)
            {
                NotificationSelected?.Invoke(this, notification);
            }
        }

        private void OnClearAllNotifications()
        {
            try
            {
                NotificationListenerManager.DeleteAll();
            }
            catch (Exception e)
            {
                Tizen.Log.Error("Notifications", "DeleteAll failed: " + e.Message);
            }
        }
    }
}
