/*
 * Builds one app item of the task bar: a cell of fixed width whose height follows its row, with an
 * icon button centred in it and a running indicator at its bottom centre. Bindable properties
 * carry the item's state from its binding: ShowIndicator shows or hides the indicator,
 * BackgroundChangeRequired swaps the icon background, and MenuItemNames and MenuItemSelectCommand
 * feed the more menu. A long press builds a new menu above the bar at the item's x position and
 * opens the input region to the whole screen while the menu is up. MoreMenuAdded and
 * MoreMenuRemoved report the menu coming on and leaving the window. Choosing an entry closes the
 * menu, then runs the command with that entry's text key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tizen;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using TaskBar.Common;

namespace TaskBar.Views
{
    /// <summary>
    /// One app on the bar: its icon button, a running indicator under it, and the more menu that a
    /// long press opens with the app's menu entries.
    /// </summary>
    class AppItemView : View
    {
        /// <summary>
        /// Each change of value shows or hides the indicator through UpdateIndicator. The default
        /// false matches the Hide call in the constructor, so the indicator stays hidden until it
        /// is bound to true.
        /// </summary>
        public static readonly BindableProperty ShowIndicatorProperty = BindableProperty.Create(nameof(ShowIndicator), typeof(bool), typeof(AppItemView), false,
            propertyChanged: (bindable, oldValue, newValue) => (bindable as AppItemView).UpdateIndicator());

        /// <summary>
        /// Text keys of the more menu entries, in menu order.
        /// </summary>
        public static readonly BindableProperty MenuItemNamesProperty = BindableProperty.Create(nameof(MenuItemNames), typeof(List<string>), typeof(AppItemView), null);

        /// <summary>
        /// Run with the text key of the chosen more menu entry.
        /// </summary>
        public static readonly BindableProperty MenuItemSelectCommandProperty = BindableProperty.Create(nameof(MenuItemSelectCommand), typeof(ICommand), typeof(AppItemView), null);

        /// <summary>
        /// True gives the icon the running app background.
        /// </summary>
        public static readonly BindableProperty BackgroundChangeRequiredProperty = BindableProperty.Create(nameof(BackgroundChangeRequired), typeof(bool), typeof(AppItemView), false,
            propertyChanged: (bindable, oldValue, newValue) => (bindable as AppItemView).UpdateBackground());

        /// <summary>
        /// ItemSize sets both the item's width and the side of the icon button. IconSize is 8 sp
        /// smaller, which leaves a 4 sp ring of button background around the icon on each side.
        /// </summary>
        private const int ItemSize = 48;
        private const int IconSize = 40;

        private ImageView indicator;
        private LongPressGestureDetector longPressDetector;
        /// <summary>
        /// Null whenever no menu is open. CreateMoreMenu sets it, and DisposeMoreMenu clears it
        /// before tearing the menu down.
        /// </summary>
        private CustomMenu moreMenu;

        public AppItemView()
        {
            // Sizes are in sp and turned into pixels, while the height follows the row the item
            // sits in.
            WidthSpecification = ItemSize.SpToPx();
            HeightSpecification = LayoutParamPolicies.MatchParent;
            Layout = new RelativeLayout();
            ThemeChangeSensitive = true;

            // The transparent background is the idle state; UpdateBackground swaps it for the
            // running app colour.
            AppIcon = new Button(new ButtonStyle()
            {
                Size = new Size2D(ItemSize, ItemSize).SpToPx(),
                BackgroundColor = Color.Transparent,
                CornerRadius = Resources.SingleItemCornerRadius.SpToPx(),
                Icon = new ImageViewStyle
                {
                    Size = new Size2D(IconSize, IconSize).SpToPx()
                },
                IsSelectable = false
            });
            // The app's label names the icon, for a reader of the screen.
            AppIcon.SetBinding(NameProperty, "Label");
            Add(AppIcon);
            RelativeLayout.SetVerticalAlignment(AppIcon, RelativeLayout.Alignment.Center);
            RelativeLayout.SetHorizontalAlignment(AppIcon, RelativeLayout.Alignment.Center);

            indicator = new ImageView()
            {
                Name = "Indicator",
                Size = Resources.IndicatorSize.SpToPx(),
                ResourceUrl = Resources.AppIndicatorURL
            };
            Add(indicator);
            RelativeLayout.SetVerticalAlignment(indicator, RelativeLayout.Alignment.End);
            RelativeLayout.SetHorizontalAlignment(indicator, RelativeLayout.Alignment.Center);
            // Starts hidden, matching ShowIndicator's default of false.
            indicator.Hide();

            longPressDetector = new LongPressGestureDetector();
            // The detector is attached to the whole item, not only to the button, so a long press
            // anywhere on the cell opens the menu.
            longPressDetector.Attach(this);
            longPressDetector.Detected += OnLongPressDetected;
        }

        /// <summary>
        /// Raised with this item when its more menu comes on the window.
        /// </summary>
        public event Action<AppItemView> MoreMenuAdded;

        /// <summary>
        /// Raised with this item when its more menu leaves the window.
        /// </summary>
        public event Action<AppItemView> MoreMenuRemoved;

        public Button AppIcon { get; private set; }

        public bool ShowIndicator
        {
            get => (bool)GetValue(ShowIndicatorProperty);
            set => SetValue(ShowIndicatorProperty, value);
        }

        public List<string> MenuItemNames
        {
            get => GetValue(MenuItemNamesProperty) as List<string>;
            set => SetValue(MenuItemNamesProperty, value);
        }

        public ICommand MenuItemSelectCommand
        {
            get => GetValue(MenuItemSelectCommandProperty) as ICommand;
            set => SetValue(MenuItemSelectCommandProperty, value);
        }

        public bool BackgroundChangeRequired
        {
            get => (bool)GetValue(BackgroundChangeRequiredProperty);
            set => SetValue(BackgroundChangeRequiredProperty, value);
        }

        /// <summary>
        /// The display changed: a menu placed for the old one is closed.
        /// </summary>
        public void UpdateView()
        {
            DisposeMoreMenu();
        }

        protected override void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Values from Resources are read again here so that they take the new theme. An open
            // menu is recoloured in place rather than rebuilt.
            indicator.ResourceUrl = Resources.AppIndicatorURL;
            UpdateBackground();
            if (moreMenu != null)
            {
                moreMenu.BackgroundColor = Resources.MenuBackgroundColor;
                foreach (MenuItem item in moreMenu.Items)
                {
                    // An entry's TranslatableText is its text key, so the uninstall entry gets its
                    // own colour back.
                    item.TextColor = MenuItemTextColor(item.TranslatableText).Normal;
                }
            }
        }

        private void UpdateIndicator()
        {
            if (ShowIndicator)
            {
                indicator.Show();
            }
            else
            {
                indicator.Hide();
            }
        }

        private void UpdateBackground()
        {
            AppIcon.BackgroundColor = BackgroundChangeRequired ? Resources.RunningAppBackgroundColor : Color.Transparent;
        }

        private void OnLongPressDetected(object source, LongPressGestureDetector.DetectedEventArgs e)
        {
            // Only Started and Finished are acted on; every other state of the gesture is ignored.
            if (e.LongPressGesture.State == Gesture.StateType.Started)
            {
                // With no entries, no menu is made and the icon is never disabled.
                if (MenuItemNames == null || MenuItemNames.Count == 0)
                {
                    return;
                }
                CreateMoreMenu();
                // As for the add button: the scrim is set before Post, and the whole screen takes
                // touches while the menu is up so a touch outside it closes it.
                moreMenu.SetScrimAttributes();
                moreMenu.Post();
                DeviceInfo.Instance.SetFullInputRegion();
                // Disabled until the press ends, so the release does not also launch the app.
                AppIcon.IsEnabled = false;
            }
            else if (e.LongPressGesture.State == Gesture.StateType.Finished)
            {
                // Re-enabled only once the press ends, so the release that ends a long press does
                // not count as a tap.
                AppIcon.IsEnabled = true;
            }
        }

        private void CreateMoreMenu()
        {
            // Each long press makes a fresh menu, which picks up the current entries and position.
            DisposeMoreMenu();

            // The menu sits with its bottom edge on the top of the bar. For example, on a 1080 px
            // display with a 48 px bar and three entries of 40 px, menuHeight is 120 and the
            // menu's y is 1080 − 48 − 120 = 912.
            int menuHeight = MenuItemNames.Count * Resources.MenuItemHeight.SpToPx();
            MenuStyle menuStyle = new MenuStyle
            {
                Position = new Position2D((int)ScreenPosition.X, DeviceInfo.Instance.DisplayHeight - Resources.TaskbarHeight.SpToPx() - menuHeight),
                MinimumSize = Resources.MinimumMenuSize.SpToPx(),
                CornerRadius = Resources.SingleItemCornerRadius.SpToPx()
            };
            moreMenu = new CustomMenu(menuStyle);
            moreMenu.BackgroundColor = Resources.MenuBackgroundColor;
            // Both events pass this item, so a listener can tell which item's menu came or went.
            moreMenu.AddedToWindow += (object sender, EventArgs e) => MoreMenuAdded?.Invoke(this);
            moreMenu.RemovedFromWindow += (object sender, EventArgs e) => MoreMenuRemoved?.Invoke(this);
            // Hiding the menu shrinks the input region back to the bar, undoing the full-screen
            // region set when the menu was posted.
            moreMenu.VisibilityChanged += (object sender, VisibilityChangedEventArgs e) =>
            {
                if (!e.Visibility)
                {
                    DeviceInfo.Instance.SetTaskbarInputRegion();
                }
            };

            List<MenuItem> items = new List<MenuItem>();
            foreach (string name in MenuItemNames)
            {
                MenuItem item = new MenuItem(new ButtonStyle()
                {
                    SizeHeight = Resources.MenuItemHeight.SpToPx(),
                    Padding = new Extents(10, 10, 0, 0).SpToPx(),
                    Text = new TextLabelStyle()
                    {
                        PixelSize = Resources.MenuItemTextPixelSize.SpToPx(),
                        FontFamily = "BreezeSans",
                        HorizontalAlignment = HorizontalAlignment.Begin,
                        VerticalAlignment = VerticalAlignment.Center,
                        TranslatableText = name,
                        TextColor = MenuItemTextColor(name)
                    },
                    IsSelectable = false
                });
                item.Clicked += (object sender, ClickedEventArgs e) =>
                {
                    // The menu closes first: the command may rebuild the row this item is in.
                    DisposeMoreMenu();
                    // Each handler keeps its own name, since a foreach variable is new on each
                    // pass.
                    MenuItemSelectCommand?.Execute(name);
                };
                items.Add(item);
            }
            moreMenu.Items = items;
        }

        /// <summary>
        /// Only the Normal colour depends on the entry: the uninstall entry differs from the rest,
        /// while the pressed and disabled colours are shared by all entries.
        /// </summary>
        private static ColorSelector MenuItemTextColor(string name)
        {
            return new ColorSelector()
            {
                Normal = name == Resources.Text.UninstallApp ? Resources.UninstallMenuItemTextColor : Resources.NormalMenuItemTextColor,
                Pressed = Resources.PressedMenuItemTextColor,
                Disabled = Resources.DisabledMenuItemTextColor
            };
        }

        private void DisposeMoreMenu()
        {
            if (moreMenu == null)
            {
                return;
            }
            // The field is cleared before teardown, so a second call made during Dismiss or
            // Dispose finds no menu and returns at once.
            CustomMenu menu = moreMenu;
            moreMenu = null;
            // The entries are disposed before the menu that holds them, then the menu is dismissed
            // and disposed.
            foreach (MenuItem item in menu.Items)
            {
                item.Dispose();
            }
            menu.Dismiss();
            menu.Dispose();
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            // Only an explicit dispose frees the menu, the detector and the children. Any other
            // dispose only logs and passes on to the base.
            if (type == DisposeTypes.Explicit)
            {
                DisposeMoreMenu();
                // The detector is detached from this view before it is disposed.
                longPressDetector.Detach(this);
                longPressDetector.Dispose();
                longPressDetector = null;
                Remove(indicator);
                indicator.Dispose();
                Remove(AppIcon);
                AppIcon.Dispose();
            }
            Log.Info(Resources.LogTag, "Dispose AppItemView");
            base.Dispose(type);
        }
    }
}
