/*
 * Backs a detail view for one notification: it holds the owning app's id and the text to show, and
 * exposes a back command and a launch command. The back command raises DetailContentRemoved for
 * whoever subscribed. The launch command asks the platform to start the app named by AppId.
 * Property setters raise PropertyChanged so bound views pick up new values.
 */
using Tizen.Applications;
using Tizen.NUI.Binding;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using Tizen.NUI;

namespace Notifications.ViewModels
{
    internal class NotificationsDetailViewModel : INotifyPropertyChanged
    {
        private string detailContent;
        private Command backCommand;
        private Command appLaunchCommand;

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action DetailContentRemoved;

        public NotificationsDetailViewModel(string appId, string text)
        {
            AppId = appId;
            // A null text is replaced by a fixed placeholder, so the view starts with readable
            // text rather than null.
            DetailContent = text ?? "Detail Content Absent";
            BackCommand = new Command(OnBackPressed);
            AppLaunchCommand = new Command(OnAppLaunched);
        }

        public string AppId { get; internal set; }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string DetailContent
        {
            get => detailContent;
            set
            {
                detailContent = value;
                // The name passed must match the property name exactly, or bindings on
                // DetailContent will not refresh.
                OnPropertyChanged("DetailContent");
            }
        }

        public Command BackCommand
        {
            get => backCommand;
            set
            {
                backCommand = value;
                OnPropertyChanged("BackCommand");
            }
        }

        private void OnBackPressed()
        {
            // Raises DetailContentRemoved with no arguments; what follows, such as closing the
            // view, is left to the subscriber.
            DetailContentRemoved();
        }

        public Command AppLaunchCommand
        {
            get => appLaunchCommand;
            set
            {
                appLaunchCommand = value;
                OnPropertyChanged("AppLaunchCommand");
            }
        }

        private void OnAppLaunched()
        {
            // The request targets AppId with the platform's default operation, which starts the
            // app without passing any extra data.
            AppControl appControl = new AppControl
            {
                ApplicationId = AppId,
                Operation = "http://tizen.org/appcontrol/operation/default",
            };
            // A failed launch is only logged under the Notifications tag; the exception does not
            // reach the caller.
            try
            {
                AppControl.SendLaunchRequest(appControl);
            }
            catch (Exception e)
            {
                global::Tizen.Log.Error("Notifications", "exception: " + e.Message);
            }
        }
    }
}
