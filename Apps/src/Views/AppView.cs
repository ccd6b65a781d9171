/*
 * Shows apps as a vertically scrolling grid under a translated title header, building each cell as
 * an AppItemLayout bound to the item's Name, IconUrl and AppSelectCommand. A long press on any
 * cell toggles remove mode by replacing the item template, so new cells are created with or
 * without cross buttons. In remove mode a cell's remove request opens a confirmation dialog in a
 * separate transparent window. Cancel and Delete both leave remove mode and tear the window down,
 * and Delete first runs AppRemoveCommand on the chosen item. Theme changes recolor the view, the
 * header and any open dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Apps.Common;

namespace Apps.Views
{
    /// <summary>
    /// This class represents the AppView component of the application.
    /// </summary>
    internal class AppView : CollectionView
    {
        /// <summary>
        /// Constructor of AppView class.
        /// </summary>
        public AppView()
        {
            Name = nameof(AppView);
            ThemeChangeSensitive = true;
            CornerRadius = 24.SpToPx();
            // Matches the view to the default window's current size; calling UpdateSize again
            // re-syncs it.
            UpdateSize();

            ItemsLayouter = new GridLayouter();

            ScrollingDirection = Direction.Vertical;
            SelectionMode = ItemSelectionMode.Single;

            removeMode = false;
            // The view starts in normal mode, with no cross buttons.
            UpdateItemTemplate(removeMode);

            // The header must exist before UpdateTheme, which casts it to DefaultTitleItem and
            // sets its label color.
            Header = GetHeader();

            UpdateTheme();

            // ThemeManager's event is static; Dispose unsubscribes this handler.
            ThemeManager.ThemeChanged += OnAppViewThemeChanged;

            Tizen.Log.Info("AppsApplication", "AppView");
        }

        /// <summary>
        /// Updates the size of the view.
        /// </summary>
        public void UpdateSize()
        {
            Size2D = NUIApplication.GetDefaultWindow().Size;
        }

        /// <summary>
        /// The command that is executed when an app is removed.
        /// </summary>
        public static readonly BindableProperty AppRemoveCommandProperty =
            BindableProperty.Create(nameof(AppRemoveCommand), typeof(ICommand), typeof(AppView), null, BindingMode.OneWay, null,
                    (bindable, oldValue, newValue) =>
                    {
                        // Same pattern as the item's command property: the changed callback stores
                        // the value in appRemoveCommand, and the default-value creator reads it
                        // back.
                        AppView control = (AppView)bindable;
                        if (oldValue != newValue)
                        {
                            control.appRemoveCommand = (ICommand)newValue;
                        }
                    },
                    null, null, (bindable) => ((AppView)bindable).appRemoveCommand);

        /// <summary>
        /// The command that is executed when an app is removed.
        /// </summary>
        public ICommand AppRemoveCommand
        {
            get { return (ICommand)GetValue(AppRemoveCommandProperty); }
            set { SetValue(AppRemoveCommandProperty, value); }
        }

        /// <summary>
        /// Called when theme is changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OnAppViewThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
            // The popup is recolored too; UpdatePopupTheme returns early when none is open.
            UpdatePopupTheme();
        }

        /// <summary>
        /// Update the theme of views.
        /// </summary>
        private void UpdateTheme()
        {
            var defaultTitleItem = Header as DefaultTitleItem;
            BackgroundColor = Apps.Common.AppConstants.AppsBackgroundColor;
            defaultTitleItem.Label.TextColor = Apps.Common.AppConstants.AppsTextColor;
        }

        private void UpdatePopupTheme()
        {
            if (removePopup == null)
            {
                return;
            }

            // The dialog was built from Title and Message strings, so its title and content are
            // read as text labels and its actions as the button list passed in.
            TextLabel popupTitle = removePopup.TitleContent as TextLabel;
            TextLabel popupMessage = removePopup.Content as TextLabel;
            List<Button> popupActions = removePopup.Actions as List<Button>;

            removePopup.BackgroundColor = Apps.Common.AppConstants.AppsBackgroundColor;
            popupTitle.TextColor = Apps.Common.AppConstants.AppsTextColor;
            popupMessage.TextColor = Apps.Common.AppConstants.AppsTextColor;

            // Only the two-button layout from AddConfirmationPopup is styled. Index 0 is Cancel,
            // drawn as an outline with colored border and text, and index 1 is Delete, drawn
            // filled.
            if (popupActions.Count == 2)
            {
                popupActions[0].BorderlineColor = Apps.Common.AppConstants.FillButtonColor;
                popupActions[0].TextColor = Apps.Common.AppConstants.FillButtonColor;
                popupActions[1].BackgroundColor = Apps.Common.AppConstants.FillButtonColor;
                popupActions[1].TextColor = Apps.Common.AppConstants.FillButtonTextColor;
            }
        }

        /// <summary>
        /// Called when item is long pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OnLongPressed(object sender, EventArgs e)
        {
            // A long press in normal mode enters remove mode, and one in remove mode leaves it.
            // Each AppItemLayout fixes its mode in its constructor, so the new mode reaches cells
            // only through the replacement template.
            removeMode = !removeMode;
            UpdateItemTemplate(removeMode);
        }

        /// <summary>
        /// Updates the item template of the app view.
        /// </summary>
        private void UpdateItemTemplate(bool removeMode)
        {
            // The lambda captures the removeMode parameter, which shadows the field, so each
            // template builds cells with the mode it was created for. Example: the field is false,
            // a long press makes it true, and this template's cells get cross buttons and a
            // RemoveClicked handler.
            ItemTemplate = new DataTemplate(() =>
            {
                var itemLayout = new AppItemLayout(removeMode);

                itemLayout.Label.SetBinding(TextLabel.TextProperty, "Name");
                itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                itemLayout.SetBinding(AppItemLayout.AppSelectCommandProperty, "AppSelectCommand");
                itemLayout.LongPressed += OnLongPressed;

                // In remove mode the AppItemLayout constructor adds a cross button, so
                // RemoveClicked is subscribed exactly for remove-mode cells. Both a cross-button
                // click and a plain tap on such a cell reach OnRemoveClicked.
                if (removeMode && itemLayout.CrossButton != null)
                {
                    itemLayout.RemoveClicked += OnRemoveClicked;
                }

                return itemLayout;
            });
        }

        /// <summary>
        /// Called when remove is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OnRemoveClicked(object sender, EventArgs e)
        {
            // The sender is the cell, and its BindingContext is the data item it displays, which
            // AppRemoveCommand later receives.
            AddConfirmationPopup(((AppItemLayout)sender).BindingContext);
        }

        /// <summary>
        /// Updates the remove popup window dimensions.
        /// </summary>
        private void UpdateRemovePopupWindowDimensions()
        {
            // The base view fills the popup window so the dialog is placed relative to the whole
            // window.
            popupBaseView.WidthSpecification = removePopupWindow.Size.Width;
            popupBaseView.HeightSpecification = removePopupWindow.Size.Height;

            // The dialog is taken out and added back so it is placed again in the resized base
            // view.
            popupBaseView.Remove(removePopup);
            popupBaseView.Add(removePopup);
        }

        /// <summary>
        /// Called when remove popup window is created.
        /// </summary>
        /// <param name="selectedItem">The item to remove.</param>
        public void AddConfirmationPopup(object selectedItem)
        {
            Tizen.Log.Info("AppsApplication", "Popup Added");

            // Only one popup window exists at a time. While one is open, further calls do nothing
            // and their selectedItem is not used.
            if (removePopupWindow == null)
            {
                removePopupWindow = new Window(null, false);
                List<Window.WindowOrientation> availableOrientation = new List<Window.WindowOrientation>() {
                    Window.WindowOrientation.Landscape,
                    Window.WindowOrientation.LandscapeInverse,
                    Window.WindowOrientation.Portrait,
                    Window.WindowOrientation.PortraitInverse,
                };
                // All four orientations are allowed so the popup window can follow device
                // rotation.
                removePopupWindow.SetAvailableOrientations(availableOrientation);
                // A transparent window lets the app grid stay visible around the dialog.
                removePopupWindow.SetTransparency(true);
                removePopupWindow.BackgroundColor = Color.Transparent;

                popupBaseView = new View();
                removePopupWindow.Add(popupBaseView);

                Button cancelButton = new Button()
                {
                    Size2D = Apps.Common.AppConstants.PopupButtonSize.SpToPx(),
                    BackgroundColor = Color.Transparent,
                    BorderlineWidth = 2.SpToPx(),
                };
                cancelButton.TextLabel.PixelSize = 24.SpToPx();
                cancelButton.TextLabel.Text = "Cancel";

                Button deleteButton = new Button()
                {
                    Size2D = Apps.Common.AppConstants.PopupButtonSize.SpToPx(),
                };
                deleteButton.TextLabel.PixelSize = 24.SpToPx();
                deleteButton.TextLabel.Text = "Delete";

                if (removePopup == null)
                {
                    removePopup = new AlertDialog
                    {
                        Title = "Delete App from the Device",
                        Message = "Do you want to delete this app from the device?",
                        Actions = new List<Button> { cancelButton, deleteButton },
                    };

                    // Setting Title and Message gives the dialog title and content views, which
                    // these casts and UpdatePopupTheme expect to be text labels.
                    TextLabel popupTitle = removePopup.TitleContent as TextLabel;
                    popupTitle.PixelSize = 24.SpToPx();
                    popupTitle.FontFamily = "BreezeSans";

                    TextLabel popupMessage = removePopup.Content as TextLabel;
                    popupMessage.PixelSize = 24.SpToPx();
                    popupMessage.FontFamily = "BreezeSans";
                }

                popupBaseView.Add(removePopup);

                // Sizing and coloring run once here; the Resized handler below repeats the sizing
                // whenever the window changes.
                UpdateRemovePopupWindowDimensions();
                UpdatePopupTheme();

                removePopupWindow.Resized += (sender, e) =>
                {
                    UpdateRemovePopupWindowDimensions();
                };

                // Cancel leaves remove mode, rebuilding the template without cross buttons, and
                // closes the popup.
                cancelButton.Clicked += (sender, e) =>
                {
                    removeMode = false;
                    UpdateItemTemplate(removeMode);
                    RemoveConfirmationPopup();
                };

                deleteButton.Clicked += (sender, e) =>
                {
                    removeMode = false;
                    UpdateItemTemplate(removeMode);
                    // selectedItem is the value captured when this window was created. The command
                    // runs before the popup is torn down.
                    AppRemoveCommand.Execute(selectedItem);
                    RemoveConfirmationPopup();
                };
            }
        }

        /// <summary>
        /// Called when user cancelled the remove window.
        /// </summary>
        private void RemoveConfirmationPopup()
        {
            // Does nothing when no popup is open, so Dispose can call it unconditionally.
            // Otherwise views are detached before disposal, the window last, and all three fields
            // are nulled so the next AddConfirmationPopup builds a fresh window, dialog and
            // buttons.
            if (removePopup != null)
            {
                removePopupWindow?.Remove(popupBaseView);
                popupBaseView?.Remove(removePopup);
                removePopup?.Dispose();
                removePopup = null;
                popupBaseView?.Dispose();
                popupBaseView = null;
                removePopupWindow?.Dispose();
                removePopupWindow = null;
            }
        }

        /// <summary>
        /// Gets the header for the CollectionView.
        /// </summary>
        /// <returns>A header to be used on the CollectionView</returns>
        private RecyclerViewItem GetHeader()
        {
            // Full-width title row 64 sp high, with padding and margin taken from AppConstants.
            var defaultTitleItem = new DefaultTitleItem()
            {
                ThemeChangeSensitive = true,
                Padding = Apps.Common.AppConstants.HeaderPadding.SpToPx(),
                Margin = Apps.Common.AppConstants.HeaderMargin.SpToPx(),
                HeightSpecification = 64.SpToPx(),
                WidthResizePolicy = ResizePolicyType.FillToParent
            };
            defaultTitleItem.Label.PixelSize = 24.SpToPx();
            // A resource ID resolved to localized text rather than literal text.
            defaultTitleItem.Label.TranslatableText = "IDS_ALL_APPS";
            defaultTitleItem.Label.FontFamily = "BreezeSans";
            defaultTitleItem.Label.FontStyle = Apps.Common.AppConstants.AllNormalFontStyle;

            return defaultTitleItem;
        }

        /// <summary>
        /// The overridden method that called during the Dispose of the view.
        /// </summary>
        /// <param name="type">The dispose types</param>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // The popup window is not part of this view's tree, so an open one is torn down here
            // along with the static theme subscription.
            if (type == DisposeTypes.Explicit)
            {
                ThemeManager.ThemeChanged -= OnAppViewThemeChanged;
                RemoveConfirmationPopup();
            }

            Tizen.Log.Info("AppsApplication", "Dispose AppView");
            base.Dispose(type);
        }

        /// <summary>
        /// The three popup fields are set together in AddConfirmationPopup and cleared together in
        /// RemoveConfirmationPopup.
        /// </summary>
        private Window removePopupWindow;
        private AlertDialog removePopup;
        private View popupBaseView;
        /// <summary>
        /// True while cells are built with cross buttons. A long press toggles it, and either popup
        /// button resets it to false.
        /// </summary>
        private bool removeMode;
        private ICommand appRemoveCommand;
    }
}
