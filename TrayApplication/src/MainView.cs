using System;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using TrayApplication.Common;
using TrayApplication.ViewModels;
using View = Tizen.NUI.BaseComponents.View;

namespace TrayApplication.Views
{
    /// <summary>
    /// Tray plugin main view
    /// </summary>
    public class MainView : View
    {
        /// <summary>
        /// Width of each application icon
        /// </summary>
        private const int appIconWidth = 154;

        /// <summary>
        /// Bottom Margin of Parent Window
        /// </summary>
        private const int BottomMargin = 48;

        /// <summary>
        /// Object of ApplicationViewModel
        /// </summary>
        private ApplicationViewModel applicationViewModel;

        /// <summary>
        /// Object of QuickAccessViewModel
        /// </summary>
        private QuickAccessViewModel quickAccessViewModel;

        /// <summary>
        /// Object of ApplicationsView Component
        /// </summary>
        private ApplicationsView applicationsView;

        /// <summary>
        /// Object of QuickAccessView Component
        /// </summary>
        private QuickAccessView quickAccessView;

        /// <summary>
        /// Object of Animation for animating view
        /// </summary>
        private Animation animation;

        /// <summary>
        /// Status of Remove Mode
        /// </summary>
        private bool removeMode;

        /// <summary>
        /// Constructor for Main View
        /// </summary>
        public MainView()
        {
            Name = "MainView";
            // The tray fills the window width and leaves BottomMargin sp free at the bottom.
            Size2D = new Size2D(Window.Instance.Size.Width, Window.Instance.Size.Height - BottomMargin.SpToPx());
            CornerRadius = new Vector4(20f, 20f, 20f, 20f);
            BackgroundColor = Color.Transparent;
            Layout = new LinearLayout
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
            };

            // The theme is applied before the children are created, so they start out with the
            // platform's light or dark style.
            UpdateTheme(ThemeManager.PlatformThemeId);
            // Integer division gives how many 154 sp icons fit across the window. For example, a
            // 1920 px window with icons scaled to 154 px gives 12, and the view model is built for
            // that count.
            var count = Window.Instance.Size.Width / appIconWidth.SpToPx();

            applicationViewModel = new ApplicationViewModel(count);
            applicationsView = new ApplicationsView();
            Add(applicationsView);
            applicationsView.BindingContext = applicationViewModel;
            applicationsView.SetBinding(BackgroundColorProperty, "BackgroundColor");
            applicationsView.SetBinding(ApplicationsView.AppListProperty, "ButtonsInfo");
            applicationsView.SetBinding(ApplicationsView.AppRemoveCommandProperty, "AppRemoveCommand");

            quickAccessViewModel = new QuickAccessViewModel();
            quickAccessView = new QuickAccessView();
            Add(quickAccessView);
            quickAccessView.BindingContext = quickAccessViewModel;
            quickAccessView.SetBinding(BackgroundColorProperty, "BackgroundColor");
            quickAccessView.SetBinding(QuickAccessView.AppListProperty, "ButtonsInfo");

            ThemeManager.ThemeChanged += OnThemeUpdated;

            removeMode = false;
            // MainView holds the single remove-mode flag. Every toggle request from
            // ApplicationsView flips it and passes the new value down to both child views.
            applicationsView.RemoveModeToggled += ApplicationsViewRemoveModeToggled;
        }

        /// <summary>
        /// Event Handler for RemoveModeToggled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationsViewRemoveModeToggled(object sender, EventArgs e)
        {
            // The flag is flipped before the touch handler is updated and the children are told,
            // so all three see the same value.
            removeMode = !removeMode;
            UpdateTouchEvent();

            applicationsView.OnRemoveModeToggled(removeMode);
            quickAccessView.OnRemoveModeToggled(removeMode);
        }

        /// <summary>
        /// Add MainView TouchEvent to End Remove Mode
        /// </summary>
        private void UpdateTouchEvent()
        {
            if (removeMode == true)
            {
                // While remove mode is on, a touch anywhere on the tray ends it. The handler is
                // attached only in that mode, and UpdateTouchEvent is called exactly once per
                // flip, so the handler is never added twice.
                TouchEvent += MainViewTouched;
            }
            else
            {
                TouchEvent -= MainViewTouched;
            }
        }

        /// <summary>
        /// Event Handler for TouchEvent in MainView
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private bool MainViewTouched(Object source, TouchEventArgs e)
        {
            // Only the release of the first touch point toggles the mode, so one tap ends the mode
            // once instead of on both press and release. Returning true consumes every touch point
            // while the mode is on.
            if (e.Touch.GetState(0) == PointStateType.Up)
            {
                applicationsView.InvokeRemoveModeEvent();
            }
            return true;
        }

        /// <summary>
        /// To update the Theme used in the tray plugin when Theme Changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnThemeUpdated(Object sender, ThemeChangedEventArgs e)
        {
            // Only platform theme changes are handled. Theme IDs other than the default light and
            // dark themes leave the current theme in place.
            if (e.IsPlatformThemeChanged == true)
            {
                Tizen.Log.Error(NUIApplication.Tag, "Theme Changed: " + e.ThemeId);
                UpdateTheme(e.PlatformThemeId);
            }
        }

        /// <summary>
        /// Animation for hiding Tray
        /// </summary>
        private void HideAnimation()
        {
            // hide animation; a show animation still running is stopped first
            animation?.Stop();
            animation?.Dispose();
            animation = new Animation(500);
            animation.Play();
            animation.AnimateTo(this, "PositionY", 313.SpToPx());
            animation.Finished += OnExitAnimationFinished;
        }

        /// <summary>
        /// Fires at the end of the hideanimation to hide view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExitAnimationFinished(object sender, EventArgs e)
        {
            Hide();
        }


        /// <summary>
        /// When Window Resized(When Tray Added to the screen), then this function is called that updates ViewModel and View.
        /// </summary>
        public void UpdateView()
        {
            // Recomputes the size and the icon count in the same way as the constructor whenever
            // the window size changes.
            Size2D = new Size2D(Window.Instance.Size.Width, Window.Instance.Size.Height - BottomMargin.SpToPx());
            var count = Window.Instance.Size.Width / appIconWidth.SpToPx();
            applicationViewModel.UpdateViewModel(count);
        }

        /// <summary>
        /// Set theme of the application based on the path provided
        /// </summary>
        private void SetTheme(string path)
        {
            // A missing, unreadable or malformed theme file is only logged. The tray keeps
            // whatever theme it already had.
            try
            {
                Tizen.NUI.ThemeManager.ApplyTheme(new Theme(path));
            }
            catch (ArgumentNullException e)
            {
                Tizen.Log.Error(NUIApplication.Tag, "ArgumentNullException: " + e.ParamName);
            }
            catch (System.IO.IOException e)
            {
                Tizen.Log.Error(NUIApplication.Tag, "IOException: " + e.Message);
            }
            catch (Tizen.NUI.Xaml.XamlParseException e)
            {
                Tizen.Log.Error(NUIApplication.Tag, "XamlParseException: " + e.Message);

                if (e.XmlInfo != null)
                {
                    Tizen.Log.Error(NUIApplication.Tag, "XamlParseException, LineNo." + e.XmlInfo.LineNumber + " Pos: " + e.XmlInfo.LinePosition + " HasInfo: " + e.XmlInfo.HasLineInfo());
                }
            }
        }

        /// <summary>
        /// Update Theme of Tray Based on System Theme
        /// </summary>
        private void UpdateTheme(string platformThemeId)
        {
            // A null theme ID is logged and ignored, so no theme change is made.
            if (platformThemeId == null)
            {
                Tizen.Log.Error(NUIApplication.Tag, "Platform theme id is null");
                return;
            }

            if (platformThemeId.Equals("org.tizen.default-light-theme"))
            {
                SetTheme(Resources.GetThemePath() + "light.xaml");
            }
            else if (platformThemeId.Equals("org.tizen.default-dark-theme"))
            {
                SetTheme(Resources.GetThemePath() + "dark.xaml");
            }
        }

        /// <summary>
        /// ViewModel, View and other resources used in view are disposed when view is removed
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                // The animation is stopped before disposal so it does not keep updating a view
                // that is being torn down.
                if (animation != null)
                {
                    animation.Stop();
                    animation.Dispose();
                    animation = null;
                }
                ThemeManager.ThemeChanged -= OnThemeUpdated;
                if (applicationsView != null)
                {
                    Remove(applicationsView);
                    applicationsView.DeleteView();
                    applicationsView = null;
                }
                if (quickAccessView != null)
                {
                    Remove(quickAccessView);
                    quickAccessView.DeleteView();
                    quickAccessView = null;
                }
                Window.Instance.GetDefaultLayer().Remove(this);
            }
            Tizen.Log.Info(NUIApplication.Tag, "MainViewDispose");
            base.Dispose(type);
        }

        /// <summary>
        /// Shows the tray
        /// </summary>
        public void ShowView()
        {
            Show();

            // show animation; a hide animation still running is stopped first, so its Finished
            // does not hide the tray again
            animation?.Stop();
            animation?.Dispose();
            animation = new Animation(500);
            animation.Play();
            animation.AnimateTo(this, "PositionY", 0.SpToPx());
        }

        /// <summary>
        /// Hides the tray
        /// </summary>
        public void HideView()
        {
            // Remove mode is turned off before hiding. The popup and the dimmed icons are cleared,
            // and the next show starts in normal mode.
            if (removeMode == true)
            {
                applicationsView.InvokeRemoveModeEvent();
            }
            HideAnimation();
        }
    }
}
