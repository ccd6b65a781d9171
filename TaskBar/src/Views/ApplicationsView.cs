/*
 * Rebuilds a row of AppItemView buttons from AppList each time UpdateApps runs. Every old button
 * is unbound, removed and disposed, then one new button per item is added, tracked in apps and
 * bound to that item's properties by name.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;

namespace TaskBar.Views
{
    class ApplicationsView : BaseView
    {
        public ApplicationsView()
        {
            Name = "ApplicationsView";
            Tizen.Log.Info("TaskBar", "ApplicationsView");
        }

        protected override void UpdateApps()
        {
            // A null apps list skips both the teardown and the rebuild, so the row is left as it
            // is.
            if (apps == null)
            {
                return;
            }
            foreach (AppItemView app in apps)
            {
                // Clearing the context first detaches the item's bindings before the view is
                // removed and disposed.
                app.BindingContext = null;
                Remove(app);
                app.Dispose();
            }
            apps.Clear();
            // A null AppList leaves the row empty.
            if (AppList == null)
            {
                return;
            }
            foreach (var app in AppList)
            {
                AppItemView btn = new AppItemView();
                Add(btn);
                apps.Add(btn);
                // The context is set before the bindings are created, so each path, such as
                // IconUrl, resolves against this item.
                btn.BindingContext = app;
                btn.AppIcon.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                btn.AppIcon.SetBinding(Tizen.NUI.Components.Control.CommandProperty, "AppSelectCommand");
                btn.AppIcon.SetBinding(View.BackgroundProperty, "IconBackground");
                btn.SetBinding(AppItemView.ShowIndicatorProperty, "IsRunning");
                btn.SetBinding(AppItemView.MenuItemNamesProperty, "MoreMenuItems");
                btn.SetBinding(AppItemView.MenuItemSelectCommandProperty, "MenuItemSelectCommand");
            }
            Tizen.Log.Info("TaskBar", "Buttons Added");
        }
    }
}
