/*
 * Builds one cell of the app grid: a rounded icon background holding the app icon, the app name
 * below it, and a corner cross button when the cell is created in remove mode. Raw touch events
 * become one of three outcomes. A press held still for 500 ms raises LongPressed, a press released
 * without moving or long-pressing counts as a click, and anything else is ignored. A click runs
 * AppSelectCommand with the bound data item in normal mode, or raises RemoveClicked in remove
 * mode. The item stays subscribed to theme changes until it is explicitly disposed.
 */
using System;
using System.Windows.Input;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Apps.Common;

namespace Apps.Views
{
    /// <summary>
    /// This class represents the AppItemLayout component of the application.
    /// </summary>
    internal class AppItemLayout : RecyclerViewItem
    {
        /// <summary>
        /// Constructor of AppItemLayout class.
        /// </summary>
        public AppItemLayout(bool removeMode)
        {
            // isRemoveMode is never changed after construction, so an item keeps the mode it was
            // built with.
            isRemoveMode = removeMode;

            BackgroundColor = Color.Transparent;
            // Sizes are in sp and converted to pixels. The 126 x 160 cell, minus the 3 + 3 side
            // padding and the 24 bottom padding set below, leaves exactly the 120 x 136 base view.
            WidthSpecification = 126.SpToPx();
            HeightSpecification = 160.SpToPx();

            var layout = new LinearLayout();
            layout.Padding = new Extents(3, 3, 0, 24).SpToPx();
            layout.VerticalAlignment = VerticalAlignment.Top;
            layout.HorizontalAlignment = HorizontalAlignment.Center;
            Layout = layout;

            baseView = new View() { ThemeChangeSensitive = true, BackgroundColor = Color.Transparent, WidthSpecification = 120.SpToPx(), HeightSpecification = 136.SpToPx() };
            // Inside the base view, 120 minus 8 + 8 padding leaves the 104-wide area that the icon
            // background fills. The relative layout puts the icon at the top and the label at the
            // bottom, and lets the cross button overlap the top-right corner.
            baseView.Layout = new RelativeLayout() { Padding = new Extents(8, 8, 0, 2).SpToPx() };
            Add(baseView);

            iconBackgroundView = new View()
            {
                CornerRadius = 12.SpToPx(),
                WidthSpecification = 104.SpToPx(),
                HeightSpecification = 104.SpToPx(),
                Layout = new LinearLayout() { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center },
            };
            baseView.Add(iconBackgroundView);
            // IconBackground returns the field assigned above, so these alignment calls must come
            // after that view is created.
            RelativeLayout.SetHorizontalAlignment(IconBackground, RelativeLayout.Alignment.Center);
            RelativeLayout.SetVerticalAlignment(IconBackground, RelativeLayout.Alignment.Start);

            // Capped at the background's 104 x 104 so a large icon image stays within its frame.
            appIcon = new ImageView() { MaximumSize = new Size2D(104, 104).SpToPx() };
            iconBackgroundView.Add(appIcon);

            appLabel = new TextLabel()
            {
                FontFamily = "BreezeSans",
                ThemeChangeSensitive = true,
                PixelSize = 16.SpToPx(),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
            baseView.Add(appLabel);
            RelativeLayout.SetHorizontalAlignment(Label, RelativeLayout.Alignment.Center);
            RelativeLayout.SetVerticalAlignment(Label, RelativeLayout.Alignment.End);

            // Both real touches and accessibility activation end in ItemClicked, so assistive
            // activation behaves like a tap.
            TouchEvent += OnTouched;
            AccessibilityActivated += (s, e) => ItemClicked();

            AllowOnlyOwnTouch = true;

            // Only remove-mode items get a cross button; AddCrossButton does nothing if one
            // already exists.
            if (removeMode)
            {
                AddCrossButton();
            }

            // Runs after the cross button is added so its icons are set on creation, then again on
            // each theme change.
            UpdateTheme();
            ThemeManager.ThemeChanged += OnAppItemsThemeChanged;
        }

        /// <summary>
        /// Fires when AppItemLayout is long pressed.
        /// </summary>
        public event EventHandler<EventArgs> LongPressed;

        /// <summary>
        /// Fires when cross button is clicked.
        /// </summary>
        public event EventHandler<EventArgs> RemoveClicked;

        /// <summary>
        /// The command that is executed when an item app is selected
        /// </summary>
        public static readonly BindableProperty AppSelectCommandProperty =
            BindableProperty.Create(nameof(AppSelectCommand), typeof(ICommand), typeof(AppItemLayout), null, BindingMode.OneWay, null,
                    (bindable, oldValue, newValue) =>
                    {
                        // The changed callback mirrors the new value into appSelectCommand, and
                        // the default-value creator at the end of the call reads that field back.
                        AppItemLayout control = (AppItemLayout)bindable;
                        if (oldValue != newValue)
                        {
                            control.appSelectCommand = (ICommand)newValue;
                        }
                    },
                    null, null, (bindable) => ((AppItemLayout)bindable).appSelectCommand);

        /// <summary>
        /// The command that is executed when an item app is selected.
        /// </summary>
        public ICommand AppSelectCommand
        {
            get { return (ICommand)GetValue(AppSelectCommandProperty); }
            set { SetValue(AppSelectCommandProperty, value); }
        }

        /// <summary>
        /// The label of the app.
        /// </summary>
        public TextLabel Label { get => appLabel; }

        /// <summary>
        /// The icon of the app.
        /// </summary>
        public ImageView Icon { get => appIcon; }

        /// <summary>
        /// The icon backgound view of the app.
        /// </summary>
        public View IconBackground { get => iconBackgroundView; }

        /// <summary>
        /// The cross button of the app.
        /// </summary>
        public Button CrossButton { get; internal set;}

        /// <summary>
        /// Called when user clicked the item.
        /// </summary>
        private void ItemClicked()
        {
            // BindingContext is the data item this cell currently shows. In remove mode a plain
            // tap on the item raises RemoveClicked, just as the cross button does.
            if (!isRemoveMode)
            {
                AppSelectCommand.Execute(BindingContext);
            }
            else
            {
                RemoveClicked.Invoke(this, new EventArgs());
            }

            Tizen.Log.Debug("AppsApplication", "Clicked");
        }

        /// <summary>
        /// Called when item is touched.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The EventArgs.</param>
        /// <returns>True.</returns>
        private bool OnTouched(object source, TouchEventArgs e)
        {
            // Only the first touch point is checked.
            if (e.Touch.GetState(0) == PointStateType.Down)
            {
                // Each press gets a fresh 500 ms timer. The next touch event that is not Down
                // stops it, so the long press fires only if the finger stays down and still.
                timer = new Timer(500);
                timer.Start();

                isMoved = false;
                isLongPressed = false;

                // Returning false ends the timer after its first tick. Example: press and hold for
                // 500 ms with no motion; the tick sets isLongPressed and raises LongPressed, and
                // the later Up is not counted as a click.
                timer.Tick += (object source, Timer.TickEventArgs ev) =>
                {
                    if (!isMoved)
                    {
                        isLongPressed = true;
                        LongPressed.Invoke(this, new EventArgs());
                        Tizen.Log.Debug("AppsApplication", "Long Pressed");
                    }
                    return false;
                };
            }
            else
            {
                // Any touch event after Down cancels a pending long press.
                DisposeTimer();

                if (e.Touch.GetState(0) == PointStateType.Up)
                {
                    // Example: press, then motion at 200 ms. The timer is disposed and isMoved is
                    // set, so the Up is not a click.
                    if (!isLongPressed && !isMoved)
                    {
                        ItemClicked();
                    }
                    isLongPressed = false;
                }
                else
                {
                    // Every state other than Down and Up, not only Motion, is treated as movement
                    // and blocks the click.
                    isMoved = true;
                }
            }

            // Returning true marks the touch as consumed by this item.
            return true;
        }

        /// <summary>
        /// Called when user trying to add cross button.
        /// </summary>
        public void AddCrossButton()
        {
            // A second call keeps the existing button.
            if (CrossButton == null)
            {
                CrossButton = new Button(new ButtonStyle
                {
                    Size = Apps.Common.AppConstants.CrossButtonSize.SpToPx(),
                    BackgroundColor = Color.Transparent,
                    Icon = new ImageViewStyle { Size = Apps.Common.AppConstants.CrossButtonSize.SpToPx() }
                })
                { IsSelectable = false, IsEnabled = true, AllowOnlyOwnTouch = true };
                baseView.Add(CrossButton);
                // End horizontally and Start vertically put the button at the top-right corner of
                // the base view, over the icon background.
                RelativeLayout.SetHorizontalAlignment(CrossButton, RelativeLayout.Alignment.End);
                RelativeLayout.SetVerticalAlignment(CrossButton, RelativeLayout.Alignment.Start);

                CrossButton.Clicked += (sender, e) =>
                {
                    // The click is only forwarded while the item is in remove mode.
                    if (isRemoveMode)
                    {
                        RemoveClicked.Invoke(this, new EventArgs());
                    }
                };
            }
        }

        /// <summary>
        /// Called when user trying to dispose the timer.
        /// </summary>
        private void DisposeTimer()
        {
            // Nulling the field after disposal makes repeated calls do nothing.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// The overridden method that called during the Dispose of the view.
        /// </summary>
        /// <param name="type">The dispose types</param>
        protected override void Dispose(DisposeTypes type)
        {
            // Guards against a second dispose.
            if (Disposed)
            {
                return;
            }

            // Explicit disposal unhooks the static theme event, which would otherwise keep this
            // item referenced and updated. It then detaches each child from its parent before
            // disposing it, inner views first and the base view last. The finalizer path only logs
            // and defers to the base.
            if (type == DisposeTypes.Explicit)
            {
                DisposeTimer();
                ThemeManager.ThemeChanged -= OnAppItemsThemeChanged;
                baseView.Remove(appLabel);
                appLabel?.Dispose();
                appLabel = null;
                iconBackgroundView.Remove(appIcon);
                appIcon?.Dispose();
                appIcon = null;
                baseView.Remove(iconBackgroundView);
                iconBackgroundView?.Dispose();
                iconBackgroundView= null;
                baseView.Remove(CrossButton);
                CrossButton?.Dispose();
                CrossButton = null;
                Remove(baseView);
                baseView?.Dispose();
                baseView = null;
            }

            Tizen.Log.Info("AppsApplication", "Dispose appItemLayout");
            base.Dispose(type);
        }

        /// <summary>
        /// Called when theme is changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void OnAppItemsThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        /// <summary>
        /// Update the theme of views.
        /// </summary>
        private void UpdateTheme()
        {
            // Colors come from AppConstants, so each call re-reads them for the current theme.
            Label.TextColor = Apps.Common.AppConstants.AppsTextColor;

            if (CrossButton != null)
            {
                // The pressed and normal states show different delete icons.
                CrossButton.IconURLSelector = new StringSelector()
                {
                    Pressed = Apps.Common.AppConstants.PressedDeleteIconURL,
                    Normal = Apps.Common.AppConstants.NormalDeleteIconURL
                };
            }
        }

        private View baseView;
        private View iconBackgroundView;
        private TextLabel appLabel;
        private ImageView appIcon;
        private bool isRemoveMode;
        /// <summary>
        /// Long-press timer; it is non-null only between a Down and the next touch event or its own
        /// disposal.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Set by any touch state other than Down and Up; it blocks both the long press and the
        /// click.
        /// </summary>
        private bool isMoved;
        /// <summary>
        /// Set when the timer fires, so the following Up is not also treated as a click.
        /// </summary>
        private bool isLongPressed;
        /// <summary>
        /// Backing field for AppSelectCommand, kept in sync by the property's changed callback.
        /// </summary>
        private ICommand appSelectCommand;
    }
}
