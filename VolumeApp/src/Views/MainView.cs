/*
 * Builds the volume panel: a vertical slider above a level icon, bound both ways to the media
 * volume level. Moving the slider writes the level and picks the icon, and level changes from
 * elsewhere move the slider; volumeInternallyChanged keeps each side from echoing the other.
 * Moving the slider past 90% of the maximum while safety mode is on clamps it, disables it and
 * shows a confirmation dialog on the window. Increase turns safety mode off for the rest of this
 * view's life, while Cancel or RemoveSafeVolumeLevelPopup only closes the dialog. Sliding and
 * dialog show and hide are reported through four events, and theme changes recolour the panel and
 * any dialog.
 */
using System;
using Tizen.Multimedia;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using VolumeApp.Common;

namespace VolumeApp.Views
{
    /// <summary> 
    /// Represents MainView containing Slider.
    /// </summary>
    internal class MainView : View
    {
        /// <summary>
        /// Event to notify ViewManager that sliding has started.
        /// </summary>
        public event Action SliderSlidingStarted;

        /// <summary>
        /// Event to notify ViewManager that sliding has finished.
        /// </summary>
        public event Action SliderSlidingFinished;

        /// <summary>
        /// Event for when SafeVolumeLevelPopup is added.
        /// </summary>
        public event Action SafeVolumeLevelPopupAdded;

        /// <summary>
        /// Event for when SafeVolumeLevelPopup is removed.
        /// </summary>
        public event Action SafeVolumeLevelPopupRemoved;

        /// <summary>
        /// Read once at construction; the slider range, the 90% safety threshold and the icon bands
        /// all scale from it.
        /// </summary>
        private readonly float MaxVolume = AudioManager.VolumeController.MaxLevel[AudioVolumeType.Media];

        private Slider slider = null;

        private ImageView volumeIcon = null;

        private AlertDialog safeVolumeLevelPopup = null;

        private Button cancelButton = null;

        private Button increaseButton = null;

        /// <summary>
        /// True while raising the level past 90% of MaxVolume must be confirmed; it is set from the
        /// starting level and only cleared by the Increase button.
        /// </summary>
        private bool safetyModeEnabled;

        /// <summary>
        /// Marks a level change as caused by this view, so OnAudioVolumeChanged skips the matching
        /// volume event once.
        /// </summary>
        private bool volumeInternallyChanged;

        /// <summary>
        /// Constructor to create main view component.
        /// </summary>
        public MainView()
        {
            WidthSpecification = AppCommon.mainViewWidth;
            // UpdateMainView recomputes only the position, so this height is kept after the
            // orientation changes.
            HeightSpecification = ScreenSizeUtils.IsPortrait ? ScreenSizeUtils.Width / 2 : ScreenSizeUtils.Height / 2;
            BoxShadow = ThemeColor.PopupBoxShadow;
            DispatchParentTouchEvents = false;
            // CalculatePosition uses SizeHeight, so HeightSpecification must be set before this line.
            Position2D = CalculatePosition();

            RelativeLayout mainViewLayout = new RelativeLayout()
            {
                Padding = AppCommon.mainViewPadding
            };

            Layout = mainViewLayout;
            CornerRadius = AppCommon.mainViewCornerRadius;

            volumeIcon = new ImageView
            {
                Margin = AppCommon.volumeIconMargin,
                Size2D = AppCommon.iconSize,
                BackgroundColor = Color.Transparent,
            };

            Add(volumeIcon);

            RelativeLayout.SetHorizontalAlignment(volumeIcon, RelativeLayout.Alignment.Center);
            RelativeLayout.SetVerticalAlignment(volumeIcon, RelativeLayout.Alignment.End);

            slider = new Slider()
            {
                ThemeChangeSensitive = true,
                WidthSpecification = AppCommon.sliderWidth,
                Direction = Slider.DirectionType.Vertical,
                CornerRadius = AppCommon.sliderCornerRadius,
                ThumbSize = AppCommon.sliderThumbSizeNormal,
                MinValue = 0,
                MaxValue = MaxVolume,
                CurrentValue = AudioManager.VolumeController.Level[AudioVolumeType.Media],
            };

            // Safety mode starts on only at or below 90% of the maximum. With a maximum of 15, the
            // threshold is 13.5, so a starting level of 13 enables it and 14 leaves it off.
            safetyModeEnabled = slider.CurrentValue <= 0.9f * MaxVolume;
            volumeIcon.ResourceUrl = GetVolumeIconPath(slider.CurrentValue);
            volumeInternallyChanged = false;

            Add(slider);

            // The slider's bottom is tied to the icon and it fills vertically, so it stretches
            // over the height above the icon.
            RelativeLayout.SetBottomTarget(slider, volumeIcon);
            RelativeLayout.SetBottomRelativeOffset(slider, 0f);
            RelativeLayout.SetVerticalAlignment(slider, RelativeLayout.Alignment.Start);
            RelativeLayout.SetHorizontalAlignment(slider, RelativeLayout.Alignment.Center);
            RelativeLayout.SetFillVertical(slider, true);

            UpdateTheme();
            slider.SlidingStarted += OnSlidingStarted;
            slider.ValueChanged += OnSliderValueChanged;
            slider.SlidingFinished += OnSlidingFinished;
            ThemeManager.ThemeChanged += OnThemeChanged;
            AudioManager.VolumeController.Changed += OnAudioVolumeChanged;
        }

        /// <summary>
        /// Increase slider value.
        /// </summary>
        public void IncreaseSliderValue()
        {
            // The slider is disabled while the popup is shown.
            if (slider.IsEnabled && slider.CurrentValue < MaxVolume)
            {
                // Steps one level, so a key press moves the volume by exactly one unit within 0 to
                // MaxVolume.
                slider.CurrentValue += 1;
            }
        }

        /// <summary>
        /// Decrease slider value.
        /// </summary>
        public void DecreaseSliderValue()
        {
            // The same one-level step downward, blocked at 0 and while the slider is disabled.
            if (slider.IsEnabled && slider.CurrentValue > 0)
            {
                slider.CurrentValue -= 1;
            }
        }

        /// <summary>
        /// Checks if the SafeVolumeLevelPopup is visible or not.
        /// </summary>
        public bool IsAlertPopupShown()
        {
            // Needs both a dialog object and its presence on the window; ViewManager's key handler
            // uses this to keep the auto-hide timer stopped.
            return safeVolumeLevelPopup != null && safeVolumeLevelPopup.IsOnWindow;
        }

        /// <summary>
        /// Update main view referring to different orientations.
        /// </summary>
        public void UpdateMainView()
        {
            // Re-adding a shown dialog refreshes it for the new orientation; the panel is then
            // moved to match the new screen size.
            UpdateAlertPopup();
            Position2D = CalculatePosition();
        }


        /// <summary>
        /// Removes SafeVolumeLevelPopup from Main View.
        /// </summary>
        public void RemoveSafeVolumeLevelPopup()
        {
            if (safeVolumeLevelPopup != null)
            {
                // Re-enables the slider that was disabled when the dialog opened and resets the
                // thumb size. The event fires before disposal, and the field is cleared so a later
                // call does nothing.
                slider.IsEnabled = true;
                slider.ThumbSize = AppCommon.sliderThumbSizeNormal;
                Window.Instance.Remove(safeVolumeLevelPopup);
                SafeVolumeLevelPopupRemoved?.Invoke();
                safeVolumeLevelPopup?.Dispose();
                safeVolumeLevelPopup = null;
            }
        }

        private void OnAudioVolumeChanged(object sender, VolumeChangedEventArgs e)
        {
            if (e.Type == AudioVolumeType.Media)
            {
                // Setting the slider fires OnSliderValueChanged, which writes the level back; the
                // flag makes that echo ignored once instead of looping. It is cleared again after,
                // since a level the slider already shows, or written back unchanged, brings no echo.
                if (!volumeInternallyChanged)
                {
                    volumeInternallyChanged = true;
                    slider.CurrentValue = e.Level;
                    volumeInternallyChanged = false;
                }
                else
                {
                    volumeInternallyChanged = false;
                }
            }
        }

        private Position2D CalculatePosition()
        {
            // x puts the panel's right edge a padding fraction of the screen width in from the
            // right, and y centres it vertically. For example, on a 1920x1080 landscape screen
            // with a 0.05 ratio and a width of 120, x = 1920 - 96 - 120 = 1704, and a panel 540
            // high gives y = (1080 - 540) / 2 = 270.
            int x = ScreenSizeUtils.IsPortrait ? ScreenSizeUtils.Width - (int)(ScreenSizeUtils.Width * AppCommon.sliderPaddingRatioPortrait) - AppCommon.mainViewWidth :
                                ScreenSizeUtils.Width - (int)(ScreenSizeUtils.Width * AppCommon.sliderPaddingRatioLandscape) - AppCommon.mainViewWidth;
            int y = (ScreenSizeUtils.Height - (int)SizeHeight) / 2;
            return new Position2D(x, y);
        }

        private void OnSlidingStarted(object sender, SliderSlidingStartedEventArgs e)
        {
            // Pressing the thumb tells listeners, such as ViewManager stopping its timer, and
            // enlarges the thumb; finishing the slide restores the normal size.
            SliderSlidingStarted?.Invoke();
            slider.ThumbSize = AppCommon.sliderThumbSizePressed;
        }

        private void OnSlidingFinished(object sender, SliderSlidingFinishedEventArgs e)
        {
            SliderSlidingFinished?.Invoke();
            slider.ThumbSize = AppCommon.sliderThumbSizeNormal;
        }

        private void OnSliderValueChanged(object sender, SliderValueChangedEventArgs e)
        {
            // Set before the level is written, so the volume event that this write produces is
            // skipped by OnAudioVolumeChanged instead of being pushed back into the slider.
            volumeInternallyChanged = true;
            // Example with a maximum of 15: moving to 14 with safety mode on exceeds 13.5, so the
            // slider and level are clamped to (int)13.5 = 13, the slider is disabled and the
            // dialog opens; the icon is not updated on this path.
            if (e.CurrentValue > 0.9f * MaxVolume && safetyModeEnabled)
            {
                int currentValue = (int)(0.9f * MaxVolume);
                slider.CurrentValue = currentValue;
                slider.IsEnabled = false;
                AudioManager.VolumeController.Level[AudioVolumeType.Media] = currentValue;
                AddSafeVolumeLevelPopup();
            }

            else
            {
                try
                {
                    // A failed level write is only logged, and the icon still follows the slider
                    // value.
                    AudioManager.VolumeController.Level[AudioVolumeType.Media] = (int)e.CurrentValue;
                }

                catch (Exception exception)
                {
                    const string TAG = "VOLUME_APP";
                    Tizen.Log.Error(TAG, "Exception thrown is : " + exception.Message);
                }
                volumeIcon.ResourceUrl = GetVolumeIconPath(e.CurrentValue);
            }
        }

        private string GetVolumeIconPath(float currentVolume)
        {
            // Bands are fractions of MaxVolume. With a maximum of 15, 0 is mute, 1 to 4 fall at or
            // below 4.95, 5 to 9 at or below 9.9, and 10 to 15 land in the top band, which values
            // above the maximum also get.
            if (currentVolume == 0)
            {
                return Resources.MuteIconPath;
            }

            else if (currentVolume <= 0.33 * MaxVolume)
            {
                return Resources.Volume1_33IconPath;
            }

            else if (currentVolume <= 0.66 * MaxVolume)
            {
                return Resources.Volume34_66IconPath;
            }

            else if (currentVolume <= MaxVolume)
            {
                return Resources.Volume67_100IconPath;
            }

            else
            {
                return Resources.Volume67_100IconPath;
            }
        }

        private void AddSafeVolumeLevelPopup()
        {
            // Buttons are created only while null and are never reset, so each new dialog reuses
            // them.
            if (cancelButton == null)
            {
                cancelButton = new Button
                {
                    Name = "CancelButton",
                    ThemeChangeSensitive = true,
                    Size2D = AppCommon.buttonSize,
                    BorderlineWidth = AppCommon.borderLineWidth,
                    Text = "Cancel",
                    BackgroundColor = Color.Transparent
                };

                cancelButton.TextLabel.FontFamily = "BreezeSans";
                cancelButton.TextLabel.PixelSize = AppCommon.textLabelPixelSize;
            }

            if (increaseButton == null)
            {
                increaseButton = new Button
                {
                    Size2D = AppCommon.buttonSize,
                    Text = "Increase",
                    CornerRadius = AppCommon.buttonCornerRadius
                };
            }

            if (safeVolumeLevelPopup == null)
            {
                // The dialog is built when absent and sized to 36% of Height in portrait or of
                // Width otherwise; a landscape screen 1920 wide gives (int)(1920 * 0.36) = 691.
                safeVolumeLevelPopup = new AlertDialog()
                {
                    WidthSpecification = (int)((ScreenSizeUtils.IsPortrait ? ScreenSizeUtils.Height : ScreenSizeUtils.Width) * 0.36f),
                    Title = "Increase media volume",
                    Message = "Listening at a high volume for a long time may damage your hearing. The volume will be increased above safe levels.",
                    Actions = new System.Collections.Generic.List<Button>{ cancelButton, increaseButton },
                    DispatchParentTouchEvents = false
                };


                // The title and message contents are used as TextLabels here and in
                // UpdateAlertPopupTheme.
                TextLabel title = safeVolumeLevelPopup.TitleContent as TextLabel;
                title.FontFamily = "BreezeSans";
                title.PixelSize = AppCommon.textLabelPixelSize;

                TextLabel subTitle = safeVolumeLevelPopup.Content as TextLabel;
                subTitle.FontFamily = "BreezeSans";
                subTitle.PixelSize = AppCommon.textLabelPixelSize;

            }

            // Content and action rows match the parent width.
            safeVolumeLevelPopup.Content.WidthSpecification = LayoutParamPolicies.MatchParent;
            safeVolumeLevelPopup.ActionContent.WidthSpecification = LayoutParamPolicies.MatchParent;

            //30sp spacing + 5sp margin on both sides of a button
            if (cancelButton.SizeWidth > (safeVolumeLevelPopup.WidthSpecification / 2) - 40.SpToPx())
            {
                // Both buttons shrink together to half the dialog width less 40 sp; a 691 px
                // dialog gives 691 / 2 = 345, minus 40 sp converted to pixels.
                cancelButton.SizeWidth = safeVolumeLevelPopup.WidthSpecification / 2 - 40.SpToPx();
                increaseButton.SizeWidth = safeVolumeLevelPopup.WidthSpecification / 2 - 40.SpToPx();
            }

            UpdateAlertPopupTheme();

            // Adding the dialog and raising the window shows it; the Added event lets ViewManager
            // stop its timer and stop tracking touches on the panel.
            Window.Instance.Add(safeVolumeLevelPopup);
            Window.Instance.Raise();
            SafeVolumeLevelPopupAdded?.Invoke();
            // Removed first, so a popup shown again still runs each handler once.
            cancelButton.Clicked -= OnCancelButtonClicked;
            increaseButton.Clicked -= OnIncreaseButtonClicked;
            cancelButton.Clicked += OnCancelButtonClicked;
            increaseButton.Clicked += OnIncreaseButtonClicked;
        }

        /// <summary>
        /// Called when the theme changes.
        /// </summary>
        protected override void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            const string TAG = "VOLUME_APP";
            Tizen.Log.Debug(TAG, "theme is: " + ThemeManager.PlatformThemeId);
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            UpdateSliderAndBackground();
            // The dialog exists only while shown, so its colours are updated only then;
            // AddSafeVolumeLevelPopup applies them each time it shows the dialog.
            if (safeVolumeLevelPopup == null)
            {
                return;
            }

            UpdateAlertPopupTheme();
        }

        private void UpdateSliderAndBackground()
        {
            BackgroundColor = ThemeColor.AppBackgroundColor;
            slider.ThumbImageUrl = ThemeColor.SliderThumbURL;
            BoxShadow = ThemeColor.PopupBoxShadow;
        }

        private void UpdateAlertPopupTheme()
        {
            safeVolumeLevelPopup.BackgroundColor = ThemeColor.AppBackgroundColor;
            safeVolumeLevelPopup.BoxShadow = ThemeColor.PopupBoxShadow;
            (safeVolumeLevelPopup.TitleContent as TextLabel).TextColor = ThemeColor.AlertDialogTextLabelColor;
            (safeVolumeLevelPopup.Content as TextLabel).TextColor = ThemeColor.AlertDialogTextLabelColor;
            cancelButton.TextLabel.TextColor = ThemeColor.CancelTextColor;
            cancelButton.BorderlineColor = ThemeColor.BorderLineColor;
            increaseButton.BackgroundColor = ThemeColor.BorderLineColor;
            increaseButton.TextLabel.TextColor = ThemeColor.IncreaseTextLabelColor;
        }

        private void UpdateAlertPopup()
        {
            // Only a dialog on the window is refreshed. Removing it through the window rather than
            // RemoveSafeVolumeLevelPopup keeps the dialog object and fires no dialog events, so
            // the timer state is left as it is.
            if (IsAlertPopupShown())
            {
                // Refresh AlertPopup
                Window.Instance.Remove(safeVolumeLevelPopup);
                Window.Instance.Add(safeVolumeLevelPopup);
            }
        }

        private void OnIncreaseButtonClicked(object sender, ClickedEventArgs e)
        {
            // Safety mode stays off from now on. The level written is the slider's clamped value,
            // so the volume does not rise here; later moves can pass 90% without a dialog.
            safetyModeEnabled = false;
            RemoveSafeVolumeLevelPopup();
            AudioManager.VolumeController.Level[AudioVolumeType.Media] = (int)slider.CurrentValue;
        }

        private void OnCancelButtonClicked(object sender, ClickedEventArgs e)
        {
            // Cancel keeps the clamped level and leaves safety mode on.
            RemoveSafeVolumeLevelPopup();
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

            // Only an explicit dispose releases children and handlers; the Disposed check makes
            // repeat calls return early.
            if (type == DisposeTypes.Explicit)
            {
                // unsubscribe event
                SliderSlidingStarted = null;
                SliderSlidingFinished = null;
                SafeVolumeLevelPopupAdded = null;
                SafeVolumeLevelPopupRemoved = null;

                slider.SlidingStarted -= OnSlidingStarted;
                slider.ValueChanged -= OnSliderValueChanged;
                slider.SlidingFinished -= OnSlidingFinished;

                //release all resources.
                Remove(slider);
                slider?.Dispose();

                Remove(volumeIcon);
                volumeIcon?.Dispose();

                // A shown dialog is detached from its buttons and from the window before it is
                // disposed.
                if (safeVolumeLevelPopup != null)
                {
                    cancelButton.Clicked -= OnCancelButtonClicked;
                    increaseButton.Clicked -= OnIncreaseButtonClicked;
                    Window.Instance.Remove(safeVolumeLevelPopup);
                    safeVolumeLevelPopup?.Dispose();
                }

                // Volume and theme events are static, so without these removals they would keep
                // calling into this disposed view.
                AudioManager.VolumeController.Changed -= OnAudioVolumeChanged;
                ThemeManager.ThemeChanged -= OnThemeChanged;
            }

            base.Dispose(type);
        }
    }
}
