using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using TrayApplication.Common;
using TrayApplication.Components;

namespace TrayApplication.Views
{
    /// <summary>
    /// ApplicationsView is a horizontal view containing apps
    /// </summary>
    public class ApplicationsView : View
    {
        /// <summary>
        /// Height of View
        /// </summary>
        private const int ApplicationViewHeight = 189;

        /// <summary>
        /// Gap between the application icons
        /// </summary>
        private const int IconGap = 16;

        /// <summary>
        /// List of status of apps
        /// </summary>
        List<AppItemView> appIcons;

        /// <summary>
        /// Number of AppIcons currently on the view
        /// </summary>
        int currentAppsCount;

        /// <summary>
        /// Popup for deleting icon
        /// </summary>
        private AlertDialog removePopup;

        /// <summary>
        /// Popup Window for showing delete popup
        /// </summary>
        private Window removePopupWindow;

        /// <summary>
        /// Popup Window Orientation
        /// </summary>
        private Window.WindowOrientation popupOrientation;

        /// <summary>
        /// Base View for Popup
        /// </summary>
        private View popupBaseView;

        /// <summary>
        /// Status of the removeMode
        /// </summary>
        bool removeMode;

        /// <summary>
        /// Variable to bind logic for AppList to Applications View
        /// </summary>
        IEnumerable appList;

        /// <summary>
        /// Variable to bind logic for removing app from the tray to Applications View
        /// </summary>
        ICommand appRemoveCommand;

        /// <summary>
        /// Raised when the remove mode should be toggled
        /// </summary>
        public event EventHandler<EventArgs> RemoveModeToggled;

        /// <summary>
        /// Constructor of ApplicationsView
        /// </summary>
        public ApplicationsView()
        {
            Name = "ApplicationsView";
            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = ApplicationViewHeight.SpToPx();
            CornerRadius = new Vector4(20f, 20f, 0f, 0f);
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                CellPadding = new Size2D(IconGap, 0).SpToPx(),
            };

            currentAppsCount = 0;
            // Starts as an empty List<Object> because AddAppIcons and the AppList change handler
            // both cast appList to List<Object>. Any bound list must also be a List<Object> or
            // those casts throw.
            appList = new List<Object>();
            appIcons = new List<AppItemView>();
            removeMode = false;
            Tizen.Log.Info(NUIApplication.Tag, "ApplicationsView");
        }

        /// <summary>
        /// Update RemoveModeToggled Event when Remove Mode is toggled
        /// </summary>
        public void OnRemoveModeToggled(bool removeMode)
        {
            if (removeMode == true)
            {
                AddDeleteOption();
                // Indexes the last icon directly, so this expects at least one icon to be present.
                appIcons[appIcons.Count - 1].RemoveTouchEvent();
                appIcons[appIcons.Count - 1].Opacity = 0.4f;
            }
            else
            {
                RemoveDeleteOption();
                RemoveConfirmationPopup();
                appIcons[appIcons.Count - 1].AddTouchEvent();
                appIcons[appIcons.Count - 1].Opacity = 1f;
            }

            // Stored after the icons are updated so that a later AddAppIcons rebuild applies the
            // same remove-mode look to the new icons.
            this.removeMode = removeMode;
        }

        /// <summary>
        /// Raises the RemoveModeToggled event
        /// </summary>
        public void InvokeRemoveModeEvent()
        {
            // Only raises the request. MainView owns the actual mode flag and calls
            // OnRemoveModeToggled back with the new value.
            RemoveModeToggled.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// List of apps shown in the view
        /// </summary>
        public IEnumerable AppList
        {
            get => (IEnumerable)GetValue(AppListProperty);
            set => SetValue(AppListProperty, value);
        }

        /// <summary>
        /// Command used to remove an app from the view
        /// </summary>
        public ICommand AppRemoveCommand
        {
            get => (ICommand)GetValue(AppRemoveCommandProperty);
            set => SetValue(AppRemoveCommandProperty, value);
        }

        /// <summary>
        /// Bindable property for the list of apps
        /// </summary>
        public static readonly BindableProperty AppListProperty = BindableProperty.Create(
            "AppList",
            typeof(IEnumerable),
            typeof(ApplicationsView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null, propertyChanged: (bindable, oldValue, newValue) =>
            {
                var view = (ApplicationsView)bindable;
                if (oldValue != newValue)
                {
                    (oldValue as List<Object>)?.Clear();
                    if (newValue != null)
                    {
                        view.appList = (IEnumerable)newValue;
                    }
                    view.UpdateAppIcons();
                }
            },
            propertyChanging: null,
            coerceValue: null,
            defaultValueCreator: (bindable) => ((ApplicationsView)bindable).appList);

        /// <summary>
        /// Bindable property for the app remove command
        /// </summary>
        public static readonly BindableProperty AppRemoveCommandProperty = BindableProperty.Create(
           "AppRemoveCommand",
           typeof(ICommand),
           typeof(ApplicationsView),
           defaultValue: null,
           defaultBindingMode: BindingMode.OneWay,
           validateValue: null, propertyChanged: (bindable, oldValue, newValue) =>
           {
               var view = (ApplicationsView)bindable;
               if (oldValue != newValue)
               {
                   view.appRemoveCommand = (ICommand)newValue;
               }
           },
           propertyChanging: null,
           coerceValue: null,
           defaultValueCreator: (bindable) => ((ApplicationsView)bindable).appRemoveCommand);

        /// <summary>
        /// Removes the application icons to the view
        /// </summary>
        private void RemoveAppIcons()
        {
            // Each icon is detached from the view before it is disposed, so the layout never holds
            // a disposed child.
            while (appIcons.Count > 0)
            {
                var appIcon = appIcons[0];
                Remove(appIcon);
                appIcons.RemoveAt(0);
                appIcon.Dispose();
            }
        }

        /// <summary>
        /// Adds the application icons to the view
        /// </summary>
        private void AddAppIcons()
        {
            // currentAppsCount is set only after all icons exist. AddDeleteOption reads it as the
            // bound for appIcons.
            var list = (List<Object>)appList;
            var count = list.Count;
            foreach (var app in list)
            {
                AppItemView appIcon = new AppItemView();
                // A long press on any icon asks for remove mode to be toggled, so a second long
                // press while the mode is on turns it off.
                appIcon.LongPressed += delegate
                {
                    RemoveModeToggled.Invoke(this, new EventArgs());
                };
                appIcons.Add(appIcon);
                appIcon.Show();
                Add(appIcon);
                // The binding context is set before the bindings are added. Each binding resolves
                // IconUrl, Name, AppSelectCommand and IconBackgroundColor on the app item itself.
                appIcon.BindingContext = app;
                appIcon.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                appIcon.Label.SetBinding(TextLabel.TextProperty, "Name");
                appIcon.SetBinding(AppItemView.AppSelectCommandProperty, "AppSelectCommand");
                appIcon.IconBackground.SetBinding(View.BackgroundColorProperty, "IconBackgroundColor");
            };
            currentAppsCount = count;

            // Rebuilding the icons while remove mode is on must restore the cross buttons and the
            // dimmed last icon. Otherwise the new icons would look as if the mode were off.
            if (removeMode == true)
            {
                AddDeleteOption();
                appIcons[appIcons.Count - 1].RemoveTouchEvent();
                appIcons[appIcons.Count - 1].Opacity = 0.4f;
            }
        }

        /// <summary>
        /// Update the application icons to the view
        /// </summary>
        private void UpdateAppIcons()
        {
            RemoveAppIcons();
            AddAppIcons();
            Tizen.Log.Info(NUIApplication.Tag, "Icons Updated");
        }

        /// <summary>
        /// Add Cross button to Icon
        /// </summary>
        private void AddDeleteOption()
        {
            // Stops at currentAppsCount - 1, so the last icon never gets a cross button. For
            // example, with 5 apps, icons 0 to 3 get one.
            for (int i = 0; i < currentAppsCount - 1; i++)
            {
                appIcons[i].AddCrossButton();
                // Detached again by RemoveDeleteOption, so each icon has one handler at a time.
                appIcons[i].RemoveClicked += OnRemoveClicked;
            }
        }

        private void OnRemoveClicked(object sender, EventArgs e)
        {
            AddConfirmationPopup(sender);
        }

        /// <summary>
        /// Remove Cross button from Icon
        /// </summary>
        private void RemoveDeleteOption()
        {
            for (int i = 0; i < currentAppsCount - 1; i++)
            {
                appIcons[i].RemoveCrossButton();
                appIcons[i].RemoveClicked -= OnRemoveClicked;
            }
        }

        /// <summary>
        /// Update dimensions of Window for deleting an application icon
        /// </summary>
        private void UpdateRemovePopupWindowDimensions()
        {
            popupBaseView.WidthSpecification = removePopupWindow.Size.Width;
            // The base view leaves 361 sp of the popup window's height uncovered. Removing and
            // re-adding the dialog makes it lay out again inside the new size.
            popupBaseView.HeightSpecification = removePopupWindow.Size.Height - 361.SpToPx();
            popupBaseView.Remove(removePopup);
            popupBaseView.Add(removePopup);
        }

        /// <summary>
        /// Add Window to delete the application icon from ApplicationsView
        /// </summary>
        /// <param name="appIcon"></param>
        private void AddConfirmationPopup(object appIcon)
        {
            Tizen.Log.Info(NUIApplication.Tag, "Popup Added");

            // Only one popup window exists at a time. While it is open, later cross-button clicks
            // do nothing, and Delete acts on the icon captured when the window was created.
            if (removePopupWindow == null)
            {
                // The popup gets its own transparent window so it can be drawn outside the tray
                // view's bounds.
                removePopupWindow = new Window(null, false);
                var popupOrientationsList = new List<Window.WindowOrientation>
                    {
                        Window.WindowOrientation.Landscape,
                        Window.WindowOrientation.LandscapeInverse,
                        Window.WindowOrientation.NoOrientationPreference,
                        Window.WindowOrientation.Portrait,
                        Window.WindowOrientation.PortraitInverse,
                    };
                removePopupWindow.SetAvailableOrientations(popupOrientationsList);
                popupOrientation = removePopupWindow.GetCurrentOrientation();
                removePopupWindow.SetTransparency(true);
                removePopupWindow.BackgroundColor = Color.Transparent;
                popupBaseView = new View();
                removePopupWindow.Add(popupBaseView);

                var cancelButton = new Button("CancelButton");
                var deleteButton = new Button
                {
                    Size2D = new Size2D(252, 48).SpToPx(),
                    Text = "Delete",
                    PointSize = 16.SpToPx()
                };

                if (removePopup == null)
                {
                    removePopup = new AlertDialog()
                    {
                        StyleName = "AlertDialogBackground",
                        Title = "Delete App from the Tray",
                        Message = "Do you want to delete this app from the Tray? App won't be uninstalled from your device",
                        Actions = new List<Button>() { cancelButton, deleteButton }
                    };
                }
                popupBaseView.Add(removePopup);
                // Sizing needs both popupBaseView and removePopup in place, so this call must come
                // after the Add above.
                UpdateRemovePopupWindowDimensions();

                removePopupWindow.Resized += OnRemovePopupWindowResized;
                // Cancel leaves remove mode. Leaving remove mode disposes this window through
                // RemoveConfirmationPopup.
                cancelButton.Clicked += (object sender, ClickedEventArgs e) => RemoveModeToggled.Invoke(this, new EventArgs());
                deleteButton.Clicked += (object sender, ClickedEventArgs e) =>
                {
                    // Runs the bound remove command with the app item behind the icon. The mode
                    // then toggles off, which tears down the popup.
                    AppRemoveCommand.Execute(((AppItemView)appIcon).BindingContext);
                    RemoveModeToggled.Invoke(this, new EventArgs());
                };
            }
        }

        /// <summary>
        /// Event Handler for RemovePopupWindowResize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRemovePopupWindowResized(object sender, Window.ResizedEventArgs e)
        {
            UpdateRemovePopupWindowDimensions();
            // Updated after resizing, because a rotation can change the popup window's size.
            popupOrientation = removePopupWindow.GetCurrentOrientation();
            Tizen.Log.Info(NUIApplication.Tag, "Orientation: " + popupOrientation.ToString());
        }

        /// <summary>
        /// Remove Confirmation Popup created to operate on ApplicationIcon
        /// </summary>
        private void RemoveConfirmationPopup()
        {
            if (removePopup != null)
            {
                // Children are detached before being disposed, and the fields are nulled, so the
                // next AddConfirmationPopup builds a fresh window.
                removePopupWindow?.Remove(popupBaseView);
                popupBaseView?.Remove(removePopup);
                removePopup.Dispose();
                removePopup = null;
                popupBaseView?.Dispose();
                popupBaseView = null;
                removePopupWindow?.Dispose();
                removePopupWindow = null;
            }
        }

        /// <summary>
        /// To Dispose the ApplicationsView
        /// </summary>
        /// <param name="type"></param>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                // Each icon leaves the list before it is detached and disposed. The popup is torn
                // down only on explicit disposal.
                while (appIcons.Count != 0)
                {
                    var appIcon = appIcons[0];
                    appIcons.RemoveAt(0);
                    Remove(appIcon);
                    appIcon.Dispose();
                }
                appIcons.Clear();
                appIcons = null;
                RemoveConfirmationPopup();
            }
            Tizen.Log.Info(NUIApplication.Tag, "ApplicationsView Dispose");
            base.Dispose(type);
        }

        /// <summary>
        /// Public Function to Dispose ApplicationsView
        /// </summary>
        public void DeleteView()
        {
            Dispose(DisposeTypes.Explicit);
        }
    }
}
