/*
 * Owns the single base view in the window and switches it between the notification list and a
 * detail screen by swapping its BindingContext. Selecting a notification creates a detail view
 * model. When that model reports its content removed, the list model is rebound. Resize and theme
 * events are forwarded to the base view, and Dispose detaches the view model handlers and disposes
 * the view.
 */
using System;
using Tizen.Applications;
using Tizen.Applications.NotificationEventListener;
using Tizen.NUI;
using Tizen.NUI.Binding;
using static Tizen.NUI.Window;

namespace Notifications
{
    class ViewManager
    {
        Notifications.ViewModels.NotificationsViewModel notificationsViewModel;
        Notifications.ViewModels.NotificationsDetailViewModel notificationsDetailViewModel;

        Views.BaseView baseView;
        /// <summary>
        /// The base view is bound to the list model before it is added to the window.
        /// </summary>
        public ViewManager()
        {
            notificationsViewModel = new ViewModels.NotificationsViewModel();
            notificationsViewModel.NotificationSelected += OnNotificationSelected;
            baseView = new Views.BaseView()
            {
                BindingContext = notificationsViewModel,
            };
            baseView.BackKeyPressed += OnBackKeyPressed;

            Window.Instance.Add(baseView);
            Window.Instance.Resized += OnWindowResized;
            ThemeManager.ThemeChanged += OnThemeChanged;
        }

        private void OnWindowResized(object sender, Window.ResizedEventArgs e)
        {
            baseView?.UpdateSize();
        }

        public void Dispose()
        {
            // View model handlers are detached before the view is disposed and set to null.
            if (notificationsViewModel != null)
            {
                notificationsViewModel.NotificationSelected -= OnNotificationSelected;
            }
            if (notificationsDetailViewModel != null)
            {
                notificationsDetailViewModel.DetailContentRemoved -= OnDetailContentRemoved;
            }
            baseView.BindingContext = null;
            baseView.BackKeyPressed -= OnBackKeyPressed;
            baseView.Dispose();
            baseView = null;
        }

        void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            //Check if platform theme changed
            if (e.IsPlatformThemeChanged)
            {
                Tizen.Log.Info("Notifications", "Theme Changed: " + e.ThemeId);
                baseView.UpdateTheme();
            }
        }

        void OnBackKeyPressed(object sender, EventArgs e)
        {
            // The app exits only when BackKeyEventEmitted returns true.
            if(baseView.BackKeyEventEmitted())
            {
                Tizen.Applications.Application.Current.Exit();
            }
        }

        /// <summary>
        /// Each selection builds a fresh detail model from the app ID and content, listens for its
        /// removal, then rebinds and shows the detail view.
        /// </summary>
        private void OnNotificationSelected(object sender, NotificationEventArgs e)
        {
            notificationsDetailViewModel = new ViewModels.NotificationsDetailViewModel(e.AppID, e.Content);
            notificationsDetailViewModel.DetailContentRemoved += OnDetailContentRemoved;
            baseView.BindingContext = notificationsDetailViewModel;
            baseView.AddDetailContentView();
        }

        /// <summary>
        /// Reverses OnNotificationSelected by unsubscribing, rebinding the list model and
        /// refreshing the content. The later removal in Dispose is harmless if this has already
        /// run.
        /// </summary>
        private void OnDetailContentRemoved()
        {
            notificationsDetailViewModel.DetailContentRemoved -= OnDetailContentRemoved;
            baseView.BindingContext = notificationsViewModel;
            baseView.UpdateContent();
        }
    }
}
