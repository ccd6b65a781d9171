/*
 * Implements the account settings widget. On creation it takes the window's default navigator,
 * makes the window transparent, builds a ViewManager and pushes that manager's content page. When
 * the view manager reports that it has closed, the widget publishes content info carrying a
 * WIDGET_ACTION of POP for the host to act on. Each window resize re-lays the page through
 * ViewManager.UpdateView. The remaining lifecycle overrides only defer to the base class.
 */
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MainAccount
{
    internal class SettingWidgetAccount : Widget
    {

        Window window;

        /// <summary>
        /// Static, so every instance of this widget shares the navigator from the most recently
        /// created one.
        /// </summary>
        static Navigator navigator;
        ViewManager viewManager;

        protected override void OnCreate(string contentInfo, Window window)
        {
            var bundle = Bundle.Decode(contentInfo);
            navigator = window.GetDefaultNavigator();
            this.window = window;

            // A transparent window and background let only the content page's own white background
            // show.
            window.SetTransparency(true);
            window.BackgroundColor = Color.Transparent;

            viewManager = new ViewManager();
            // Runs when the app bar's back button is pressed. The widget does not pop the page
            // itself; it encodes a POP request into its content info instead.
            viewManager.ApplicationClosed += (sender, e) =>
            {
                var bundle = new Bundle();
                bundle.AddItem("WIDGET_ACTION", "POP");
                SetContentInfo(bundle.Encode());
            };

            navigator.Push(viewManager.GetContentPage());

            // Subscribed after viewManager is assigned and its page pushed, so the resize handler
            // always has a manager to update.
            window.Resized += OnWindowResized;
        }

        private void OnWindowResized(object sender, Window.ResizedEventArgs e)
        {
            Tizen.Log.Info("TESTAPP", "Resizing");
            viewManager.UpdateView();
        }

        protected override void OnPause()
        {
            // Called when widget is paused
            base.OnPause();
        }

        protected override void OnResume()
        {
            // Called when widget is resumed
            base.OnResume();
        }

        protected override void OnResize(Window window)
        {
            // Called when widget size is updated.
            base.OnResize(window);
        }

        protected override void OnUpdate(string contentInfo, int force)
        {
            // Called when widget is updated.
            base.OnUpdate(contentInfo, force);
        }

        protected override void OnTerminate(string contentInfo, TerminationType type)
        {
            // Called when widget is terminated.
            base.OnTerminate(contentInfo, type);
        }
    }
}
