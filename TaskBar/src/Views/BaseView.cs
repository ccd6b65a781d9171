/*
 * A horizontal row that rebuilds one AppItemView for each element of the enumerable bound to
 * AppList. Setting AppList runs the property's change callback, which stores the new value and
 * calls UpdateApps to dispose the old items and build new ones. Each new item is bound to its
 * element and has its menu events forwarded through MenuUpdated. An owner listening to MenuUpdated
 * can then call UpdateOpacity to dim the other items. The apps list records the items this view
 * built, so rebuilds and explicit disposal can tear them down; after explicit disposal it is null
 * and both methods return at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Specific = global::Tizen.NUI.PropertyMap;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen;
using Tizen.NUI.Components;
using TaskBar.Common;
using TaskBar.ViewModels;

namespace TaskBar.Views
{
    class BaseView : View
    {
        /// <summary>
        /// The defaultValueCreator returns the stored appList field, so reading AppList before any
        /// value is set yields that field rather than a fresh default.
        /// </summary>
        public static readonly BindableProperty AppListProperty = BindableProperty.Create("AppList", typeof(IEnumerable), typeof(BaseView), null, BindingMode.OneWay,
                                      null, (bindable, oldValue, newValue) =>
                                      {
                                          BaseView appView = bindable as BaseView;
                                          // Object operands compare by reference, so assigning the
                                          // same list instance again neither clears it nor
                                          // rebuilds the row.
                                          if (oldValue != newValue)
                                          {
                                              if (oldValue != null)
                                              {
                                                  // The old list is emptied in place, so its owner
                                                  // sees it cleared; an old value that is not a
                                                  // List<object> is left as it is.
                                                  List<object> list = (oldValue as List<object>);
                                                  list?.Clear();
                                              }

                                              if (newValue != null)
                                              {

                                                  // A non-IEnumerable value becomes null here, and
                                                  // UpdateApps then leaves the row empty.
                                                  appView.appList = newValue as IEnumerable;
                                              }
                                              // This also runs when newValue is null; appList then
                                              // keeps its previous value, but UpdateApps reads
                                              // AppList through the property, gets null, and
                                              // leaves the row empty.
                                              appView.UpdateApps();
                                          }
                                      }, defaultValueCreator: bindable => (bindable as BaseView).appList);

        /// <summary>
        /// Raised with the item and true when that item's more menu is added, and with false when
        /// it is removed.
        /// </summary>
        public event Action<AppItemView, bool> MenuUpdated;

        /// <summary>
        /// Items built by UpdateApps, in enumeration order; set to null by explicit disposal.
        /// </summary>
        protected List<AppItemView> apps;

        private IEnumerable appList;

        public BaseView()
        {

            Name = "BaseView";

            // The row is as wide as its items and as tall as its parent.
            WidthResizePolicy = ResizePolicyType.FitToChildren;
            HeightSpecification = LayoutParamPolicies.MatchParent;

            // Items sit side by side, centred on both axes, with an 8 sp gap between neighbours.
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                CellPadding = new Size2D(8, 0).SpToPx()
            };

            apps = new List<AppItemView>();
            Log.Info("TaskBar", "BaseView");
        }

        public void UpdateView()
        {
            foreach (AppItemView app in Children)
            {
                app?.UpdateView();
            }
        }

        public void UpdateOpacity(View selectedItem, bool isMenuAdded)
        {
            if (apps == null)
            {
                return;
            }

            // The selected item keeps its current opacity; every other item gets 0.5 while a menu
            // is shown and 1.0 once it is gone.
            foreach (AppItemView app in apps)
            {
                if (selectedItem == app)
                {
                    continue;
                }
                app.Opacity = isMenuAdded ? 0.5f : 1.0f;
            }
        }

        public IEnumerable AppList
        {
            get => GetValue(AppListProperty) as IEnumerable;
            set => SetValue(AppListProperty, value);
        }

        protected virtual void UpdateApps()
        {
            if (apps == null)
            {
                return;
            }

            // Each rebuild begins by unbinding, detaching and disposing every item from the
            // previous list, so no old item survives into the new row.
            foreach (AppItemView childView in apps)
            {
                childView.BindingContext = null;
                Remove(childView);
                childView.Dispose();
            }

            apps.Clear();
            // A null AppList leaves the row empty.
            if (AppList == null)
            {
                return;
            }

            // One item is built per element, in order; an AppList of three elements gives three
            // items separated by two 8 sp gaps.
            foreach (var item in AppList)
            {
                AppItemView childView = new AppItemView();
                Add(childView);
                apps.Add(childView);

                // The context is set before the bindings below, so each path (IconUrl,
                // AppSelectCommand, IsRunning and the rest) resolves against this element.
                childView.BindingContext = item;

                childView.AppIcon.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                childView.AppIcon.SetBinding(Control.CommandProperty, "AppSelectCommand");
                childView.SetBinding(AppItemView.ShowIndicatorProperty, "IsRunning");
                childView.SetBinding(AppItemView.MenuItemNamesProperty, "MoreMenuItems");
                childView.SetBinding(AppItemView.MenuItemSelectCommandProperty, "MenuItemSelectCommand");
                childView.SetBinding(AppItemView.BackgroundChangeRequiredProperty, "IsQuickAccessApp");

                // The handlers capture this view and forward the item as sender, so the owner
                // learns which item opened or closed its menu.
                childView.MoreMenuAdded += (sender) =>
                {
                    MenuUpdated?.Invoke(sender, true);
                };

                childView.MoreMenuRemoved += (sender) =>
                {
                    MenuUpdated?.Invoke(sender, false);
                };
            }
            Log.Info("TaskBar", "Buttons Added");
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // Items are torn down only on explicit disposal; clearing apps to null makes later
            // UpdateApps and UpdateOpacity calls return without work.
            if (type == DisposeTypes.Explicit)
            {
                if (apps != null)
                {
                    foreach (AppItemView childView in apps)
                    {
                        childView.BindingContext = null;
                        Remove(childView);
                        childView.Dispose();
                    }
                    apps.Clear();
                    apps = null;
                }

            }
            Log.Info("TaskBar", "Dispose BaseView");
            base.Dispose(type);
        }
    }
}
