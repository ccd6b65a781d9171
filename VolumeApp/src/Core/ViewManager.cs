/*
 * Ties the volume panel to the window and to a 4-second auto-hide timer. Pressing a volume key
 * steps the slider, stops the timer and brings the window to the front. Releasing the key,
 * finishing a slide or lifting a touch starts the timer again, and its tick lowers the window.
 * While the safe-volume dialog is up, the timer stays stopped and touches on the panel are not
 * tracked, so the window stays until the dialog closes or a touch reaches the window itself.
 * Dispose must be called explicitly to detach every handler and free the panel and timer.
 */
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using VolumeApp.Views;

namespace VolumeApp.Core
{
    /// <summary>
    /// ViewManager Class to handle all UIs.
    /// </summary>
    public class ViewManager : Disposable
    {
        private MainView mainView;

        private Timer volumeAppAutoHideTimer;

        private Window window;

        /// <summary>
        /// Constructor to create mainView and Window instance.
        /// </summary>
        public ViewManager()
        {
            window = Window.Instance;
            mainView = new MainView();
            window.Add(mainView);

            // The interval is in milliseconds, so the window lowers four seconds after the timer
            // last started unless something stops it first.
            volumeAppAutoHideTimer = new Timer(4000);

            volumeAppAutoHideTimer.Start();

            volumeAppAutoHideTimer.Tick += OnTimerTick;
            mainView.TouchEvent += OnMainViewTouched;
            mainView.SliderSlidingStarted += OnSliderSlidingStarted;
            mainView.SliderSlidingFinished += OnSliderSlidingFinished;
            mainView.SafeVolumeLevelPopupAdded += OnSafeVolumeLevelPopupAdded;
            mainView.SafeVolumeLevelPopupRemoved += OnSafeVolumeLevelPopupRemoved;
            window.KeyEvent += OnKeyEvent;
            window.TouchEvent += OnTouched;
        }

        /// <summary>
        /// Update Main View when orientation change event is triggered.
        /// </summary>
        public void UpdateMainView()
        {
            mainView.UpdateMainView();
        }

        /// <summary>
        /// Start the autohidetimer.
        /// </summary>
        public void StartTimer()
        {
            volumeAppAutoHideTimer?.Start();
        }

        /// <summary>
        /// Stop the autohidetimer.
        /// </summary>
        public void StopTimer()
        {
            volumeAppAutoHideTimer?.Stop();
        }

        private void OnKeyEvent(object sender, Window.KeyEventArgs e)
        {
            if (e.Key.KeyPressedName == "XF86AudioLowerVolume")
            {
                // Key down steps the slider by one and keeps the window in front; the timer is
                // stopped so the window does not hide while the key is held.
                if (e.Key.State == Key.StateType.Down)
                {
                    mainView.DecreaseSliderValue();
                    volumeAppAutoHideTimer.Stop();
                    Window.Instance.Raise();
                    Window.Instance.Show();
                }
                else if (e.Key.State == Key.StateType.Up)
                {
                    // With the dialog up, releasing the key leaves the timer stopped;
                    // OnSafeVolumeLevelPopupRemoved starts it once the dialog goes.
                    if (!mainView.IsAlertPopupShown())
                    {
                        volumeAppAutoHideTimer.Start();
                    }
                }
            }
            else if (e.Key.KeyPressedName == "XF86AudioRaiseVolume")
            {
                if (e.Key.State == Key.StateType.Down)
                {
                    mainView.IncreaseSliderValue();
                    volumeAppAutoHideTimer.Stop();
                    Window.Instance.Raise();
                    Window.Instance.Show();
                }
                else if (e.Key.State == Key.StateType.Up)
                {
                    if (!mainView.IsAlertPopupShown())
                    {
                        volumeAppAutoHideTimer.Start();
                    }
                }
            }
        }

        private void OnTouched(object sender, Window.TouchEventArgs e)
        {
            // Only a press of the first point counts. Removing the dialog raises
            // SafeVolumeLevelPopupRemoved, which starts the timer, so StopTimer has to follow it
            // to leave the timer stopped.
            if (e.Touch.GetState(0) == PointStateType.Down)
            {
                mainView.RemoveSafeVolumeLevelPopup();
                StopTimer();
                window.Lower();
            }
        }

        private void OnSafeVolumeLevelPopupRemoved()
        {
            StartTimer();
            mainView.TouchEvent += OnMainViewTouched;
        }

        private void OnSafeVolumeLevelPopupAdded()
        {
            StopTimer();
            // Detaching the panel's touch handler keeps touches on the panel from restarting the
            // timer while the dialog is shown; OnSafeVolumeLevelPopupRemoved restores both the
            // handler and the timer.
            mainView.TouchEvent -= OnMainViewTouched;
        }

        private void OnSliderSlidingFinished()
        {
            const string TAG = "VOLUME_APP";
            Tizen.Log.Debug(TAG, "Sliding finished start timer.");
            StartTimer();
        }

        private void OnSliderSlidingStarted()
        {
            const string TAG = "VOLUME_APP";
            Tizen.Log.Debug(TAG, "Sliding started stop timer.");
            StopTimer();
        }

        private bool OnMainViewTouched(object source, View.TouchEventArgs e)
        {
            // A released or interrupted touch restarts the countdown, and any other state, such as
            // a press or motion, pauses it; returning true marks the touch as consumed.
            if (e.Touch.GetState(0) == PointStateType.Up || e.Touch.GetState(0) == PointStateType.Interrupted)
            {
                StartTimer();
            }
            else
            {
                StopTimer();
            }

            return true;
        }

        private bool OnTimerTick(object source, Timer.TickEventArgs e)
        {
            const string TAG = "VOLUME_APP";
            Tizen.Log.Debug(TAG, "Auto Hide on tick elapsed.");
            // The timer is stopped first, but removing a present dialog raises
            // SafeVolumeLevelPopupRemoved, which starts it again. Lower puts the window behind
            // others rather than hiding it.
            StopTimer();
            mainView.RemoveSafeVolumeLevelPopup();
            Window.Instance.Lower();
            return true;
        }

        /// <summary>
        /// Dispose of all the resources.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // Only an explicit dispose detaches handlers and frees the panel and timer; the
            // Disposed check makes a second call do nothing.
            if (type == DisposeTypes.Explicit)
            {
                window.KeyEvent -= OnKeyEvent;
                window.TouchEvent -= OnTouched;
                volumeAppAutoHideTimer.Tick -= OnTimerTick;
                volumeAppAutoHideTimer?.Dispose();
                mainView.TouchEvent -= OnMainViewTouched;
                mainView.SliderSlidingStarted -= OnSliderSlidingStarted;
                mainView.SliderSlidingFinished -= OnSliderSlidingFinished;
                mainView.SafeVolumeLevelPopupAdded -= OnSafeVolumeLevelPopupAdded;
                mainView.SafeVolumeLevelPopupRemoved -= OnSafeVolumeLevelPopupRemoved;
                window.Remove(mainView);
                mainView?.Dispose();
            }

            base.Dispose(type);
        }
    }
}
