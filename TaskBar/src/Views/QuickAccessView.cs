/*
 * Builds the quick-access row of AppItemView buttons from AppList when UpdateApps runs. Old
 * buttons are unbound, removed and disposed, then one button per item is created and bound by
 * property name. The icon background is not bound here.
 */
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;

namespace TaskBar.Views
{
    class QuickAccessView : BaseView
    {
        public QuickAccessView()
        {
            Name = "QuickAccessView";
            Tizen.Log.Info("TaskBar", "QuickAccessView");
        }

        protected override void UpdateApps()
        {
            if (apps == null)
            {
                return;
            }
            foreach (AppItemView app in apps)
            {
                app.BindingContext = null;
                Remove(app);
                app.Dispose();
            }
            // The list is cleared only after the loop, so apps is not changed while it is being
            // enumerated.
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
                btn.BindingContext = app;
                btn.AppIcon.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                btn.AppIcon.SetBinding(Tizen.NUI.Components.Control.CommandProperty, "AppSelectCommand");
                // The indicator and the more-menu properties follow IsRunning, MoreMenuItems and
                // MenuItemSelectCommand on the bound item.
                btn.SetBinding(AppItemView.ShowIndicatorProperty, "IsRunning");
                btn.SetBinding(AppItemView.MenuItemNamesProperty, "MoreMenuItems");
                btn.SetBinding(AppItemView.MenuItemSelectCommandProperty, "MenuItemSelectCommand");
            }
            Tizen.Log.Info("TaskBar", "Buttons Added");
        }
    }
}
