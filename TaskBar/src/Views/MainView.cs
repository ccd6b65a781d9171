/*
 * A full-width taskbar placed at the bottom of the display. From left to right it holds an
 * applications row, an add button and a quick-access row. Each row is a BaseView bound to the
 * ButtonsInfo property of its own view model. Menu open and close events from either row, and from
 * the add button's long-press menu, all go to OnMenuUpdated, which dims everything but the sender
 * and swaps the bar's background. A long press on the add button builds or reuses a CustomMenu and
 * sets the full input region; hiding the menu restores the taskbar region. Theme changes reapply
 * colours, UpdateView recomputes geometry and closes the menu, and explicit Dispose unhooks and
 * releases each part.
 */
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using TaskBar.Common;
using TaskBar.ViewModels;
using System;
using Tizen.NUI;
using System.Collections.Generic;
using TaskBar.Core;
using Tizen;

namespace TaskBar.Views
{
    class MainView : View
    {
        /// <summary>
        /// Both view models are created and owned here, and are disposed in Dispose after their
        /// rows.
        /// </summary>
        private ApplicationsViewModel applicationsViewModel;
        private QuickAccessViewModel quickAccessViewModel;

        private BaseView applicationsView;

        /// <summary>
        /// Container for the add button: 48 sp wide and full height. Its relative layout centres
        /// the button vertically, and the long-press detector is attached to this container rather
        /// than to the button.
        /// </summary>
        private View addPinnedAppsView;
        private Button addPinnedAppsButton;
        private CustomMenu addButtonMoreMenu;
        /// <summary>
        /// The menu geometry is recomputed on every CreateMoreMenu call from the current button
        /// position and resources.
        /// </summary>
        private int moreMenuWidth;
        private int moreMenuHeight;
        private int moreMenuPositionX;
        private int moreMenuPositionY;
        private LongPressGestureDetector addAppsLongPressDetector;

        private BaseView quickAccessView;

        /// <summary>
        /// Given in sp and converted with SpToPx wherever it is used, for both the button and its
        /// icon.
        /// </summary>
        private const int AddButtonSize = 48;

        public MainView()
        {
            WidthSpecification = DeviceInfo.Instance.DisplayWidth;
            HeightSpecification = Resources.TaskbarHeight.SpToPx();
            // The bar's top edge is the display height minus the bar height, which keeps the bar
            // flush with the bottom; for example, a 1080 px display and a 100 px bar give y = 980.
            Position2D = new Position2D(0, DeviceInfo.Instance.DisplayHeight - Resources.TaskbarHeight.SpToPx());
            // Only the two top corners are rounded, because the bottom edge meets the screen edge.
            CornerRadius = new Vector4(24.0f, 24.0f, 0.0f, 0.0f);

            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                CellPadding = new Size2D(8, 0).SpToPx()
            };

            applicationsViewModel = new ApplicationsViewModel();
            applicationsView = new BaseView();
            // The row is added, then given its context, and only then bound, so the ButtonsInfo
            // value reaches AppList and builds the items while the row is already a child.
            Add(applicationsView);
            applicationsView.BindingContext = applicationsViewModel;
            applicationsView.MenuUpdated += OnMenuUpdated;
            applicationsView.SetBinding(BaseView.AppListProperty, "ButtonsInfo");

            // Children are laid out in the order they are added, so the add button ends up between
            // the two rows.
            CreateAddPinnedAppsView();
            Add(addPinnedAppsView);

            quickAccessViewModel = new QuickAccessViewModel();
            quickAccessView = new BaseView();
            Add(quickAccessView);
            quickAccessView.BindingContext = quickAccessViewModel;
            quickAccessView.MenuUpdated += OnMenuUpdated;
            quickAccessView.SetBinding(BaseView.AppListProperty, "ButtonsInfo");

            // This runs after the add button exists, so the icon is set now; no menu exists yet,
            // so UpdateMenuTheme returns without work.
            UpdateTheme();

            ThemeManager.ThemeChanged += OnThemeUpdated;
        }

        /// <summary>
        /// Both rows dim every item but the sender. The add-button container is dimmed unless the
        /// add button itself opened the menu. While any menu is shown, the bar uses the disabled
        /// background colour.
        /// </summary>
        private void OnMenuUpdated(View sender, bool isMenuAdded)
        {
            applicationsView.UpdateOpacity(sender, isMenuAdded);
            quickAccessView.UpdateOpacity(sender, isMenuAdded);

            if (sender != addPinnedAppsButton)
            {
                addPinnedAppsView.Opacity = isMenuAdded ? 0.5f : 1.0f;
            }

            BackgroundColor = isMenuAdded ? Resources.DisabledTaskbarBackgroundColor : Resources.TaskbarBackgroundColor;
        }

        /// <summary>
        /// Meant for display changes: it resizes and repositions the bar, dismisses any open
        /// add-button menu and refreshes the items in both rows.
        /// </summary>
        public void UpdateView()
        {
            WidthSpecification = DeviceInfo.Instance.DisplayWidth;
            HeightSpecification = Resources.TaskbarHeight.SpToPx();
            Position2D = new Position2D(0, DeviceInfo.Instance.DisplayHeight - Resources.TaskbarHeight.SpToPx());

            DisposeMoreMenu();

            quickAccessView.UpdateView();
            applicationsView.UpdateView();
        }

        private void OnThemeUpdated(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            BackgroundColor = Resources.TaskbarBackgroundColor;

            if (addPinnedAppsButton != null)
            {
                addPinnedAppsButton.IconURL = Resources.AddButtonIconURL;
            }
            UpdateMenuTheme();
        }

        private void UpdateMenuTheme()
        {
            // Nothing is recoloured when no menu exists or the menu has no items.
            if (addButtonMoreMenu?.Items == null)
            {
                return;
            }

            List<MenuItem> items = addButtonMoreMenu.Items as List<MenuItem>;
            addButtonMoreMenu.BackgroundColor = Resources.MenuBackgroundColor;
            foreach (var item in items)
            {
                // Each item receives its own new selector holding the current pressed, disabled
                // and normal text colours.
                ColorSelector itemTextColor = new ColorSelector();
                itemTextColor.Pressed = Resources.PressedMenuItemTextColor;
                itemTextColor.Disabled = Resources.DisabledMenuItemTextColor;
                itemTextColor.Normal = Resources.NormalMenuItemTextColor;
                item.TextColorSelector = itemTextColor;
            }
        }

        private void CreateAddPinnedAppsView()
        {
            ButtonStyle addPinnedAppsButtonStyle = new ButtonStyle()
            {
                Size = new Size2D(AddButtonSize, AddButtonSize).SpToPx(),
                BackgroundColor = Color.Transparent,
                Icon = new ImageViewStyle
                {
                    Size = new Size2D(AddButtonSize, AddButtonSize).SpToPx()
                },
                IsSelectable = false,
                IsEnabled = true
            };

            addPinnedAppsButton = new Button(addPinnedAppsButtonStyle);
            addPinnedAppsButton.Clicked += (object sender, ClickedEventArgs e) =>
            {
                // A click starts the apps application in pin mode, passing the currently pinned
                // apps.
                TaskBarAppsLauncher.LaunchAppsApplicationPinMode(applicationsViewModel.GetPinnedAppsList());
            };

            addPinnedAppsView = new View()
            {
                WidthSpecification = AddButtonSize.SpToPx(),
                HeightSpecification = LayoutParamPolicies.MatchParent,
                BackgroundColor = Color.Transparent,
                Layout = new RelativeLayout()
            };

            addPinnedAppsView.Add(addPinnedAppsButton);
            RelativeLayout.SetVerticalAlignment(addPinnedAppsButton, RelativeLayout.Alignment.Center);

            addAppsLongPressDetector = new LongPressGestureDetector();
            addAppsLongPressDetector.Attach(addPinnedAppsView);
            addAppsLongPressDetector.Detected += OnAddAppsLongPressDetected;
        }

        private void OnAddAppsLongPressDetected(object source, LongPressGestureDetector.DetectedEventArgs e)
        {
            Log.Info("TaskBar", "Gesture Detected: longPress");
            // The start of a long press builds the menu, restricts its scrim to its own touches,
            // posts it and sets the full input region; the taskbar region comes back through the
            // menu's VisibilityChanged handler.
            if(e.LongPressGesture.State == Gesture.StateType.Started)
            {
                CreateMoreMenu();
                addButtonMoreMenu.SetScrimAttributes();
                addButtonMoreMenu.Post();
                DeviceInfo.Instance.SetFullInputRegion();
                // The button stays disabled until the press finishes or is cancelled, so releasing a
                // long press does not also count as a click that launches the picker.
                addPinnedAppsButton.IsEnabled = false;
            }
            else if(e.LongPressGesture.State == Gesture.StateType.Finished || e.LongPressGesture.State == Gesture.StateType.Cancelled)
            {
                addPinnedAppsButton.IsEnabled = true;
            }
        }

        private void CreateMoreMenu()
        {
            moreMenuWidth = Resources.MenuItemWidth.SpToPx();
            moreMenuHeight = Resources.MenuItemHeight.SpToPx();
            // The menu's left edge lines up with the button's screen X.
            moreMenuPositionX = (int)addPinnedAppsButton.ScreenPosition.X;
            // The menu sits one item height above the bar, so its bottom meets the bar's top; for
            // example, 1080 - 100 - 60 gives y = 920.
            moreMenuPositionY = DeviceInfo.Instance.DisplayHeight - Resources.TaskbarHeight.SpToPx() - moreMenuHeight;

            // The menu is built once and reused until DisposeMoreMenu clears the field, so its
            // window and visibility handlers are attached only once per menu.
            if (addButtonMoreMenu == null)
            {
                Log.Info("TaskBar", "Custom Menu");
                MenuStyle menuStyle = new MenuStyle
                {
                    Position = new Position2D(moreMenuPositionX, moreMenuPositionY),
                    MinimumSize = Resources.MinimumMenuSize.SpToPx(),
                    CornerRadius = Resources.SingleItemCornerRadius.SpToPx()
                };
                addButtonMoreMenu = new CustomMenu(menuStyle);
                addButtonMoreMenu.AddedToWindow += (object sender, System.EventArgs e) =>
                {
                    // The add button is passed as sender, so both rows dim completely while the
                    // add-button container stays at full opacity.
                    OnMenuUpdated(addPinnedAppsButton, true);
                };

                addButtonMoreMenu.RemovedFromWindow += (object sender, System.EventArgs e) =>
                {
                    OnMenuUpdated(addPinnedAppsButton, false);
                };

                // Attached once per menu; it restores the taskbar-only input region once the menu
                // is hidden.
                addButtonMoreMenu.VisibilityChanged += (object sender, View.VisibilityChangedEventArgs e) =>
                {
                    if (!e.Visibility)
                    {
                        DeviceInfo.Instance.SetTaskbarInputRegion();
                    }
                };
            }

            ButtonStyle addAppsMenuItemStyle = new ButtonStyle()
            {
                SizeHeight = Resources.MenuItemHeight.SpToPx(),
                Padding = new Extents(10, 10, 0, 0).SpToPx(),
                Text = new TextLabelStyle()
                {
                    PixelSize = Resources.MenuItemTextPixelSize.SpToPx(),
                    FontFamily = "BreezeSans",
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Center,
                    TranslatableText = "IDS_ADD_APPS"
                },
                IsSelectable = false
            };

            // The menu's only item; clicking it launches the same pin-mode picker as the button
            // and then disposes the menu.
            MenuItem addAppsMenuItem = new MenuItem(addAppsMenuItemStyle);
            addAppsMenuItem.Clicked += (object sender, ClickedEventArgs e) =>
            {
                TaskBarAppsLauncher.LaunchAppsApplicationPinMode(applicationsViewModel.GetPinnedAppsList());
                DisposeMoreMenu();
            };

            // The items of a reused menu are disposed before they are replaced.
            (addButtonMoreMenu.Items as List<MenuItem>)?.ForEach(item => item.Dispose());
            addButtonMoreMenu.Items = new List<MenuItem>() { addAppsMenuItem };

            // Applies the current theme colours to the freshly built item.
            UpdateMenuTheme();
        }

        /// <summary>
        /// Disposes the items, empties their list, dismisses the menu and drops the reference, so
        /// the next long press builds a new menu with fresh handlers. It does nothing when no menu
        /// exists.
        /// </summary>
        private void DisposeMoreMenu()
        {
            if (addButtonMoreMenu != null)
            {
                List<MenuItem> items = addButtonMoreMenu.Items as List<MenuItem>;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        item.Dispose();
                    }
                    items.Clear();
                }
                addButtonMoreMenu.Dismiss();
                addButtonMoreMenu = null;
            }
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // Only explicit disposal releases resources. The static ThemeChanged handler is
            // removed first, so a later theme change does not reach this disposed view. Each row
            // is unhooked, unbound, removed and disposed before its view model. The detector is
            // detached before the container it watches is disposed.
            if (type == DisposeTypes.Explicit)
            {
                ThemeManager.ThemeChanged -= OnThemeUpdated;

                DisposeMoreMenu();

                applicationsView.MenuUpdated -= OnMenuUpdated;
                applicationsView.BindingContext = null;
                Remove(applicationsView);
                applicationsView?.Dispose();
                applicationsView = null;
                applicationsViewModel.Dispose();
                applicationsViewModel = null;

                addPinnedAppsView?.Remove(addPinnedAppsButton);
                addPinnedAppsButton?.Dispose();
                addPinnedAppsButton = null;
                addAppsLongPressDetector?.Detach(addPinnedAppsView);
                addAppsLongPressDetector?.Dispose();
                addAppsLongPressDetector = null;
                Remove(addPinnedAppsView);
                addPinnedAppsView?.Dispose();
                addPinnedAppsView = null;

                quickAccessView.MenuUpdated -= OnMenuUpdated;
                quickAccessView.BindingContext = null;
                Remove(quickAccessView);
                quickAccessView?.Dispose();
                quickAccessView = null;
                quickAccessViewModel.Dispose();
                quickAccessViewModel = null;

            }
            Log.Info("TaskBar", "Dispose MainView");
            base.Dispose(type);
        }
    }
}
