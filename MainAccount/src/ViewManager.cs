/*
 * Builds and owns the widget's single page: an app bar with a back button and a localized title,
 * above a centered message saying no account provider is available. The constructor must create
 * the app bar before the content page, because the page reads the appBar field when it is built.
 * Pressing back disposes both views and then raises ApplicationClosed. UpdateView resizes the page
 * and the title to the current window size.
 */
using System;
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MainAccount
{
    internal class ViewManager
    {
        AppBar appBar;
        ContentPage contentPage;

        /// <summary>
        /// Raised only after the app bar and page have been disposed, so subscribers should not use
        /// the content page afterward.
        /// </summary>
        public event EventHandler<EventArgs> ApplicationClosed;
        public ViewManager()
        {
            CreateAppBar();
            CreateContentPage();
        }

        /// <summary>
        /// Null-conditional calls let this run even if a view was never built; the fields are not
        /// cleared, so they still point at the disposed objects.
        /// </summary>
        public void CleanUp()
        {
            appBar?.Dispose();
            contentPage?.Dispose();
        }

        public ContentPage GetContentPage()
        {
            return contentPage;
        }

        private void CreateAppBar()
        {
            appBar = new AppBar()
            {
                AutoNavigationContent = false,
                BackgroundColor = Color.Transparent,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 100.SpToPx(),
            };

            // The theme's AppBar style is fetched only to copy its back-button style, and it is
            // disposed once the button has been created from it.
            var _navigationAppbarStyle = (AppBarStyle)ThemeManager.GetStyle("Tizen.NUI.Components.AppBar");

            var buttonNavigation = new Button(_navigationAppbarStyle.BackButton);
            buttonNavigation.Clicked += (object source, ClickedEventArgs e) =>
            {
                CloseAccount();
            };
            appBar.NavigationContent = buttonNavigation;
            RelativeLayout.SetVerticalAlignment(appBar.NavigationContent, RelativeLayout.Alignment.Center);

            _navigationAppbarStyle.Dispose();

            TextLabel titleLabel = new TextLabel(MainAccount.res.resx.Accountresource.Accounts);
            // The title width is the window width minus 175 sp converted to pixels, which leaves
            // room for the back button; at 1 px per sp, a 720 px window gives 720 - 175 = 545 px.
            titleLabel.WidthSpecification = Window.Instance.Size.Width - 175.SpToPx();
            titleLabel.PixelSize = 40.SpToPx();
            titleLabel.FontFamily = "BreezeSans";
            
            appBar.TitleContent = titleLabel;
            RelativeLayout.SetLeftTarget(appBar.TitleContent, appBar.NavigationContent);
            // With the button as the left target, an offset of 1.0 puts the title's left edge at
            // the button's right edge.
            RelativeLayout.SetLeftRelativeOffset(appBar.TitleContent, 1.0f);
            RelativeLayout.SetVerticalAlignment(appBar.TitleContent, RelativeLayout.Alignment.Center);
            RelativeLayout.SetFillHorizontal(appBar.TitleContent, true);
        }

        private void CloseAccount()
        {
            CleanUp();
            // Needs a subscriber, and SettingWidgetAccount attaches one right after construction,
            // before the button can be pressed.
            ApplicationClosed.Invoke(this, new EventArgs());
        }

        private void CreateContentPage()
        {
            contentPage = new ContentPage()
            {
                AppBar = appBar,
                BackgroundColor = Color.White
            };

            contentPage.Content = new TextLabel()
            {
                HeightResizePolicy = ResizePolicyType.FillToParent,
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                TextColor = Color.Black,
                PointSize = 15,
                Text = MainAccount.res.resx.Accountresource.Account_provider_not_available
            };
        }

        public void UpdateView()
        {
            Tizen.Log.Info("TESTAPP", "UpdateVIew");
            // Sizes the page from Window.Instance rather than from the window passed to the
            // widget's resize handler.
            contentPage.Size2D = new Size2D(Window.Instance.Size.Width, Window.Instance.Size.Height);
            // Applies the same width formula as CreateAppBar, so the title keeps fitting beside
            // the button after a resize.
            appBar.TitleContent.WidthSpecification = Window.Instance.Size.Width - 175.SpToPx();
        }
    }
}
