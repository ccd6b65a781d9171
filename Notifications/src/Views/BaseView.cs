using Notifications.Common;
using Tizen;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Xaml;

namespace Notifications.Views
{
    /// <summary>
    /// This is the parent view of the Notification app
    /// It houses the top part of the application, which includes the application title,
    /// along with its menu <see cref="clearAllButton"/> and back button <see cref="backButton"/> along with a container
    /// at the bottom to show either Notification list view or Notification detail view.
    /// </summary>
    internal class BaseView : View
    {
        #region Binding properties

        /// <summary>
        /// Property used for determining if there are any notifications available.
        /// </summary>
        public static BindableProperty IsContentAvailableProperty =
            BindableProperty.Create(nameof(IsContentAvailable), typeof(bool), typeof(BaseView), false, BindingMode.OneWay, null,
            propertyChanged: (BindableObject bindable, object oldValue, object newValue) =>
            {
                if (!(bindable is BaseView contentView))
                    return;
                if (newValue == oldValue)
                    return;

                // The backing field must be set before UpdateContent, because defaultValueCreator
                // reads it back.
                contentView.isContentAvailable = (bool)newValue;
                contentView.UpdateContent();
            },
            defaultValueCreator: (BindableObject bindable) => ((BaseView)bindable).isContentAvailable);

        /// <summary>
        /// Determines if there are any notifications available.
        /// </summary>
        public bool IsContentAvailable
        {
            get => (bool)GetValue(IsContentAvailableProperty);
            set => SetValue(IsContentAvailableProperty, value);
        }

        #endregion

        private View topView;
        private Button backButton;
        private TextLabel titleText;
        private Button clearAllButton;
        private CollectionView notificationsView;
        private TextLabel noNotificationsText;
        private Button detailContentView;
        private bool isContentAvailable = false;

        public BaseView()
        {
            // Theme changes reach this view; the colors set in UpdateTheme are reapplied when it
            // is called.
            ThemeChangeSensitive = true;
            // The size is taken from the window once here and refreshed by UpdateSize.
            Size2D = Window.Instance.Size;
            CornerRadius = 24;
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Top,
                Padding = AppConstants.BaseViewPadding,
            };

            AddTopView();
            // IsContentAvailable is still false here, so the empty-state text shows until the
            // binding below supplies a value. AddTopView must run first because UpdateTheme
            // dereferences backButton and titleText without a null check.
            UpdateContent();

            // The path resolves against the BindingContext. Each change of the bound value goes
            // through propertyChanged and rebuilds the content.
            Tizen.NUI.Binding.BindableObjectExtensions.SetBinding(this, IsContentAvailableProperty, "IsNotificationsPresent");
        }

        /// <summary>
        /// This will be triggered when the availability of notifications changes
        /// </summary>
        public void UpdateContent()
        {
            // Clearing every content element first keeps only one of list, empty-state text or
            // detail view under the header at a time.
            RemoveContent();

            if (IsContentAvailable)
            {
                AddNotificationsView();
                AddClearAllButton();
            }
            else
            {
                AddNoNotificationsText();
            }

            // Newly added elements get their colors here rather than at creation, so the current
            // theme applies to them too.
            UpdateTheme();
        }

        /// <summary>
        /// This method is called when notification is clicked
        /// </summary>
        public void AddDetailContentView()
        {
            RemoveContent();
            // The detail view is created once and reused. Its text and command follow the
            // bindings, so showing another notification needs no rebuild.
            if (detailContentView == null)
            {
                detailContentView = new Button(new ButtonStyle
                {
                    BackgroundColor = Tizen.NUI.Color.Transparent,
                    Text = new TextLabelStyle
                    {
                        BackgroundColor = Color.Transparent,
                        MultiLine = true,
                        FontFamily = "BreezeSans",
                        HorizontalAlignment = HorizontalAlignment.Begin,
                    },
                    Margin = AppConstants.DetailContentMargin.SpToPx(),
                    IsEnabled = true,
                    IsSelectable = false
                })
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    HeightSpecification = LayoutParamPolicies.WrapContent
                };
                detailContentView.SetBinding(Button.TextProperty, "DetailContent");
                detailContentView.SetBinding(Control.CommandProperty, "AppLaunchCommand");     
            }
            // The vertical layout places it below the header, which is the first child.
            Add(detailContentView);
            // As in UpdateContent, the view added takes the current theme's colors.
            UpdateTheme();
        }

        /// <summary>
        /// This will be triggered when there is a change in orientation 
        /// for handling dynamic UI
        /// </summary>
        public void UpdateSize()
        {
            Size2D = Window.Instance.Size;
            // Rebuilding the template makes new items take the current window width after an
            // orientation change.
            UpdateNotificationsViewItemTemplate();
        }

        /// <summary>
        /// This should be called on Theme change of the app
        /// </summary>
        public void UpdateTheme()
        {
            BackgroundColor = AppConstants.BaseViewBackgroundColor;
            if (detailContentView != null)
            {
                detailContentView.TextColor = AppConstants.NotificationsTextColor;
            }
            // This relies on AddTopView having run; after an explicit Dispose these fields are
            // null.
            backButton.Icon.ResourceUrl = AppConstants.BackButtonIconUrl;
            titleText.TextColor = AppConstants.NotificationsTextColor;
            if (noNotificationsText != null)
            {
                noNotificationsText.TextColor = AppConstants.NotificationsTextColor;
            }
            if (clearAllButton != null)
            {
                clearAllButton.TextColorSelector = new ColorSelector
                {
                    Normal = AppConstants.NormalButtonTextColor,
                    Pressed = AppConstants.PressedButtonTextColor,
                    Disabled = AppConstants.DisabledButtonTextColor,
                };
            }
        }

        /// <summary>
        /// This is called when back key event is emitted to identify if the back event should be
        /// handled by this application or by the system.
        /// </summary>
        public bool BackKeyEventEmitted()
        {
            // The detail view is on screen only while its parent is this view. In that case the
            // back key acts like the back button and false is returned, so the app handles it.
            // While the list or the empty-state text is shown, true leaves the key to the system.
            if (detailContentView != null && detailContentView.GetParent() == this)
            {
                backButton.Command.Execute(null);
                return false;
            }

            return true;
        }

        #region Elements and utils

        /// <summary>
        /// This will add the top view of the application, which includes
        /// Title, clear button and the back button
        /// </summary>
        private void AddTopView()
        {
            topView = new View
            {
                ThemeChangeSensitive = true,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 64.SpToPx(),
                Layout = new RelativeLayout
                {
                    Padding = AppConstants.HeaderPadding.SpToPx(),
                },
            };
            Add(topView);
            AddTopViewElements();
        }

        /// <summary>
        /// This will add the UI elements to the TopView
        /// </summary>
        private void AddTopViewElements()
        {
            backButton = new Button(new ButtonStyle
            {
                BackgroundColor = Color.Transparent,
                Icon = new ImageViewStyle
                {
                    BackgroundColor = Color.Transparent,
                    Size = AppConstants.BackButtonSize.SpToPx()
                },
                Size = AppConstants.BackButtonSize.SpToPx(),
                IsEnabled = true,
                IsSelectable = false
            });
            RelativeLayout.SetVerticalAlignment(backButton, RelativeLayout.Alignment.Center);
            RelativeLayout.SetHorizontalAlignment(backButton, RelativeLayout.Alignment.Start);
            backButton.SetBinding(Control.CommandProperty, "BackCommand");
            topView.Add(backButton);

            titleText = new TextLabel()
            {
                ThemeChangeSensitive = true,
                TranslatableText = "IDS_ST_HEADER_NOTIFICATIONS",
                HeightSpecification = LayoutParamPolicies.MatchParent,
                VerticalAlignment = VerticalAlignment.Center,
                PixelSize = 24.SpToPx(),
                FontFamily = "BreezeSans"
            };
            RelativeLayout.SetLeftTarget(titleText, backButton);
            // A relative offset of 1 puts the title's left edge at the back button's right edge.
            RelativeLayout.SetLeftRelativeOffset(titleText, 1);
            topView.Add(titleText);
        }

        /// <summary>
        /// This will remove the original content which occupies 
        /// Whole or nearly the whole screen
        /// </summary>
        private void RemoveContent()
        {
            Remove(noNotificationsText);
            Remove(notificationsView);
            Remove(detailContentView);
            // The clear-all button is a child of topView, not of this view, so it is removed from
            // there.
            topView?.Remove(clearAllButton);
        }

        /// <summary>
        /// This will add the notifications view to the Base View
        /// </summary>
        private void AddNotificationsView()
        {
            if (notificationsView == null)
            {
                notificationsView = new CollectionView
                {
                    ItemsLayouter = new LinearLayouter(),
                    ScrollingDirection = ScrollableBase.Direction.Vertical,
                    HeightSpecification = LayoutParamPolicies.MatchParent,
                    SelectionMode = ItemSelectionMode.Single
                };

                UpdateNotificationsViewItemTemplate();

                notificationsView.SetBinding(RecyclerView.ItemsSourceProperty, "NotificationsListSource");
                notificationsView.SetBinding(CollectionView.SelectionChangedCommandProperty, "SelectionChangedCommand");
            }
            // Clearing the selection on every return to the list lets choosing the same
            // notification again count as a selection change.
            notificationsView.SelectedItem = null;
            Add(notificationsView);
        }

        /// <summary>
        /// This will update notifications item view of the recycler view
        /// Whenever orientation is changed
        /// </summary>
        private void UpdateNotificationsViewItemTemplate()
        {
            if (notificationsView == null)
            {
                return;
            }
            // The list width is pinned to the window width, so it is reset along with the template
            // on orientation change.
            notificationsView.SizeWidth = Window.Instance.Size.Width;
            notificationsView.ItemTemplate = new DataTemplate(() =>
            {
                var item = new ItemLayout();
                item.Label.SetBinding(TextLabel.TextProperty, "Title");
                item.SubLabel.SetBinding(TextLabel.TextProperty, "SubTitle");
                // Each item's extra control clears only the notification that item is bound to.
                item.Extra.SetBinding(Control.CommandProperty, "ClearNotificationCommand");
                return item;
            });
        }

        /// <summary>
        /// This will add button so that when it is clicked,
        /// Notifications are cleared all at once
        /// </summary>
        private void AddClearAllButton()
        {
            if (clearAllButton == null)
            {
                clearAllButton = new Button(new ButtonStyle
                {
                    Size = AppConstants.ClearAllButtonSize.SpToPx(),
                    BackgroundColor = Color.Transparent,
                    Text = new TextLabelStyle
                    {
                        BackgroundColor = Color.Transparent,
                        TranslatableText = "IDS_ST_BUTTON_CLEAR_ALL",
                        FontFamily = "BreezeSans",
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center
                    },
                });
                RelativeLayout.SetVerticalAlignment(clearAllButton, RelativeLayout.Alignment.Center);
                // End alignment puts the button at the right of the header, opposite the back
                // button.
                RelativeLayout.SetHorizontalAlignment(clearAllButton, RelativeLayout.Alignment.End);

                clearAllButton.SetBinding(Control.CommandProperty, "ClearAllNotificationsCommand");
            }
            // It is added only while notifications exist, and RemoveContent takes it out again
            // otherwise.
            topView?.Add(clearAllButton);
        }

        /// <summary>
        /// This is used when there are no notifications in the notification list
        /// </summary>
        private void AddNoNotificationsText()
        {
            if (noNotificationsText == null)
            {
                noNotificationsText = new TextLabel
                {
                    TranslatableText = "IDS_ST_BODY_NO_NOTIFICATIONS_MSG",
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    HeightSpecification = LayoutParamPolicies.MatchParent,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    FontFamily = "BreezeSans",
                    PixelSize = 24.SpToPx()
                };
            }
            Add(noNotificationsText);
        }

        #endregion

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
                return;

            // Child views are torn down only on explicit disposal; an implicit dispose goes
            // straight to the base.
            if (type == DisposeTypes.Explicit)
            {
                // Content is detached before disposal so no disposed view stays in the tree.
                RemoveContent();

                detailContentView?.Dispose();
                detailContentView = null;

                noNotificationsText?.Dispose();
                noNotificationsText = null;

                // The selection is cleared before the collection view is disposed.
                if (notificationsView != null)
                    notificationsView.SelectedItem = null;
                notificationsView?.Dispose();
                notificationsView = null;

                clearAllButton?.Dispose();
                clearAllButton = null;

                // Header children are removed from topView before disposal, and topView is removed
                // from this view before it is itself disposed.
                topView?.Remove(backButton);
                backButton?.Dispose();
                backButton = null;

                topView?.Remove(titleText);
                titleText?.Dispose();
                titleText = null;

                Remove(topView);
                topView?.Dispose();
                topView = null;
            }
            Log.Info("Notifications", "Dispose BaseView");

            base.Dispose(type);
        }
    }
}
