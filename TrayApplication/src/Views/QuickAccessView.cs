/*
 * Builds a row of icon views from whatever list is bound to AppList. Each change of AppList
 * removes and disposes the icons shown, then creates one AppItemView per item, bound to the item's
 * IconUrl, Name, AppSelectCommand and IconBackgroundColor properties. The remove-mode flag is kept
 * in a field and applied both when toggled and to every icon created later. DeleteView disposes
 * explicitly, which also removes and disposes the icons.
 */
using System.Collections;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using TrayApplication.Components;

namespace TrayApplication.Views
{
    /// <summary>
    /// The quick-access row below the tray apps; its icons are dimmed and pass touches on in
    /// remove mode.
    /// </summary>
    public class QuickAccessView : View
    {
        /// <summary>
        /// Bindable property for the list of quick-access apps
        /// </summary>
        public static readonly BindableProperty AppListProperty = BindableProperty.Create(
            "AppList",
            typeof(IEnumerable),
            typeof(QuickAccessView),
            null,
            propertyChanged: (bindable, oldValue, newValue) => ((QuickAccessView)bindable).UpdateAppIcons((IEnumerable)newValue));

        /// <summary>
        /// Holds only the icons this view created, so they can be removed and disposed before a
        /// rebuild or on dispose.
        /// </summary>
        private readonly List<AppItemView> appIcons = new List<AppItemView>();
        /// <summary>
        /// Kept so icons built after a toggle get the same touch and opacity state.
        /// </summary>
        private bool removeMode;

        /// <summary>
        /// Constructor of QuickAccessView
        /// </summary>
        public QuickAccessView()
        {
            Name = "QuickAccessView";
            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = 124.SpToPx();
            CornerRadius = new Vector4(0f, 0f, 20f, 20f);
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                CellPadding = new Size2D(16, 0).SpToPx(),
            };
        }

        public IEnumerable AppList
        {
            get => (IEnumerable)GetValue(AppListProperty);
            set => SetValue(AppListProperty, value);
        }

        /// <summary>
        /// Dims the icons and lets touches on them end remove mode, or undoes that
        /// </summary>
        public void OnRemoveModeToggled(bool removeMode)
        {
            this.removeMode = removeMode;
            foreach (var appIcon in appIcons)
            {
                SetRemoveMode(appIcon);
            }
        }

        private void SetRemoveMode(AppItemView appIcon)
        {
            if (removeMode)
            {
                appIcon.RemoveTouchEvent();
            }
            else
            {
                appIcon.AddTouchEvent();
            }
            // In remove mode the icons drop to 40% opacity; otherwise they are fully opaque.
            appIcon.Opacity = removeMode ? 0.4f : 1f;
        }

        private void RemoveAppIcons()
        {
            foreach (var appIcon in appIcons)
            {
                Remove(appIcon);
                appIcon.Dispose();
            }
            appIcons.Clear();
        }

        private void UpdateAppIcons(IEnumerable list)
        {
            RemoveAppIcons();
            // A null list clears the row: the old icons are removed and none are added.
            foreach (var app in list ?? new List<object>())
            {
                var appIcon = new AppItemView();
                appIcons.Add(appIcon);
                Add(appIcon);
                // The binding paths below resolve against this item, so the item needs properties
                // with these exact names, as AppItemViewModel has.
                appIcon.BindingContext = app;
                appIcon.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                appIcon.Label.SetBinding(TextLabel.TextProperty, "Name");
                appIcon.SetBinding(AppItemView.AppSelectCommandProperty, "AppSelectCommand");
                appIcon.IconBackground.SetBinding(BackgroundColorProperty, "IconBackgroundColor");
                // New icons take the current mode, so a list change during remove mode does not
                // bring back active, fully opaque icons.
                SetRemoveMode(appIcon);
            }
        }

        protected override void Dispose(DisposeTypes type)
        {
            // Returning early stops a second dispose from removing and disposing icons that are
            // already gone.
            if (Disposed)
            {
                return;
            }
            // Icons are removed and disposed only on explicit disposal.
            if (type == DisposeTypes.Explicit)
            {
                RemoveAppIcons();
            }
            base.Dispose(type);
        }

        /// <summary>
        /// Disposes the view and its icons
        /// </summary>
        public void DeleteView()
        {
            Dispose(DisposeTypes.Explicit);
        }
    }
}
