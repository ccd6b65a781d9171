/*
 * A Menu subclass whose three constructors pass their arguments to the base and log.
 * SetScrimAttributes makes the menu's scrim accept only its own touches, and MainView calls it
 * before posting the menu.
 */
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using Tizen;

namespace TaskBar.Views
{
    class CustomMenu : Menu
    {
        public CustomMenu() : base()
        {
            Log.Info("TaskBar", "Custom Menu");
        }

        public CustomMenu(string style) : base(style)
        {
            Log.Info("TaskBar", "Custom Menu with Style defined in XAML");
        }

        public CustomMenu(MenuStyle menuStyle) : base(menuStyle)
        {
            Log.Info("TaskBar", "Custom Menu with MenuStyle");
        }

        public void SetScrimAttributes()
        {
            Scrim.AllowOnlyOwnTouch = true;
        }
    }
}
