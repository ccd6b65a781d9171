/*
 * Builds the TalkBack main page as a scrollable column of rows. The rows read and write
 * screen-reader flags in the vconf key store, show the default TTS voice and a speech rate slider,
 * and open the language and status bar subpages. OnCreate logs the TTS client's state, creates the
 * scroll container and then calls CreateContent, which collects every row in the sections list
 * before adding them. That list is shared state: CreateContent first removes the rows from its
 * previous call, so it can rebuild the page, which the screen reader switch triggers after each
 * toggle.
 */
using SettingAccessibility.TextResources;
using SettingCore;
using SettingCore.Views;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.Uix.Tts;
using static SettingAccessibility.TextResources.Resources;

namespace SettingAccessibility
{
    public class SettingAccessibility : MainMenuGadget
    {
        /// <summary>
        /// Vconf key paths, each holding a bool, read when rows are built and written by the switch
        /// handlers.
        /// </summary>
        private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS = "db/setting/accessibility/tts";
        private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_KEYBOARD_FEEDBACK = "db/setting/accessibility/screen_reader/keyboard_feedback";
        private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_DESCRIPTION = "db/setting/accessibility/screen_reader/description";
        private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_HAPTIC = "db/setting/accessibility/screen_reader/haptic";
        private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_SOUND_FEEDBACK = "db/setting/accessibility/screen_reader/sound_feedback";

        /// <summary>
        /// Assigned in OnCreate before CreateContent runs; CreateContent depends on it being set,
        /// hence the null-forgiving operators there.
        /// </summary>
        private View? scrollableContent;
        /// <summary>
        /// Rows currently added to scrollableContent, kept so the next rebuild removes exactly
        /// these before adding fresh ones.
        /// </summary>
        private IList<View> sections = new List<View>();

        /// <summary>
        /// Maps each voice type to the resource key of its localized name; GetName uses it and
        /// falls back when a type has no entry.
        /// </summary>
        private static Dictionary<Voice, string> voiceTypeResourceKeys = new Dictionary<Voice, string>()
        {
            { Voice.Auto, nameof(IDS_ST_TTS_VOICE_AUTO) } ,      
            { Voice.Male, nameof(IDS_ST_TTS_VOICE_MALE) } ,
            { Voice.Female, nameof(IDS_ST_TTS_VOICE_FEMALE) } ,
            { Voice.Child, nameof(IDS_ST_TTS_VOICE_CHILD) } ,
        };

        public override Color ProvideIconColor() => new(IsLightTheme ? "#205493" : "#2560A8");
        public override string ProvideIconPath() => GetResourcePath("accessibility-icon.svg");
        public override string ProvideTitle() => NUIGadgetResourceManager.GetString("IDS_ST_HEADER_TALK_BACK");

        protected override View OnCreate()
        {
            base.OnCreate();

            // A temporary client used only to log the default voice, screen reader state, speed
            // range and supported voices at verbose level. It is disposed before the page is
            // built, and CreateContent opens its own client.
            var client = new TtsClient();
            var defaultVoice = client.DefaultVoice;
            Tizen.Log.Verbose("SettingTalkBack", $"DefaultVoice Type: {defaultVoice.VoiceType}, Language: {defaultVoice.Language}");
            Tizen.Log.Verbose("SettingTalkBack", $"IsScreenReaderOn: {client.IsScreenReaderOn}");
            var speedRange = client.GetSpeedRange();
            Tizen.Log.Verbose("SettingTalkBack", $"Speed Range Min: {speedRange.Min}, Normal: {speedRange.Normal}, Max: {speedRange.Max}");
            foreach (var item in client.GetSupportedVoices())
            {
                Tizen.Log.Verbose("SettingTalkBack", $"SupportedVoices Type: {item.VoiceType}, Language: {item.Language}");
            }
            client.Dispose();

            // Vertical scroll container filling its parent; the linear layout stacks rows in the
            // order they are added.
            scrollableContent = new ScrollableBase
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
                ScrollingDirection = ScrollableBase.Direction.Vertical,
                HideScrollbar = false,
                Layout = new LinearLayout
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                },
            };
            // Must run after scrollableContent is assigned, because CreateContent adds its rows to
            // it.
            CreateContent();
            return scrollableContent;
        }

        /// <summary>
        /// Rebuilds all rows from current vconf and TTS values. Rows from any previous call are
        /// removed and the list cleared first, so repeated calls never leave two copies on screen.
        /// </summary>
        private void CreateContent()
        {
            foreach (var old in sections)
            {
                scrollableContent!.Remove(old);
            }
            sections.Clear();

            // The switch starts in the state currently stored under the key.
            Interop.Vconf.GetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_TTS, out var ttsOn);
            var screenReaderTTSSwitch = new SwitchListItem(NUIGadgetResourceManager.GetString(nameof(IDS_ST_SCREEN_READER_TTS)), "", ttsOn);
            // After storing the new value, the whole page is rebuilt, so every row, including the
            // other switches and the voice row, is re-read from vconf and the TTS client.
            screenReaderTTSSwitch.Switch.SelectedChanged += (s, e) =>
            {
                Interop.Vconf.SetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_TTS, e.IsSelected);
                CreateContent();
            };
            sections.Add(screenReaderTTSSwitch);

            // Static explanation shown under the TTS switch; its text size and margins are given
            // in sp and converted to pixels.
            var screenReaderExplanationLabel = new TextLabel()
            {
                Text = NUIGadgetResourceManager.GetString(nameof(IDS_ACCS_BODY_WHILE_SCREEN_READER_IS_ENABLED_YOUR_PHONE_WILL_PROVIDE_VOICE_FEEDBACK_FOR_EXAMPLE_SCREEN_READER_WILL_MSG)),
                MultiLine = true,
                PixelSize = Tizen.NUI.GraphicsTypeExtensions.SpToPx(24),
                TextColor = new("#83868F"),
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Margin = Tizen.NUI.GraphicsTypeExtensions.SpToPx(new Extents(16, 16, 8, 8)),
            };
            sections.Add(screenReaderExplanationLabel);

            // A fresh client on each rebuild supplies the default voice and speed range. It is
            // disposed right away, since the values are kept in locals.
            var client = new TtsClient();
            var selectedVoice = client.DefaultVoice;
            var speedRange = client.GetSpeedRange();
            client.Dispose();

            // The secondary text joins the localized voice type name and the language, e.g. a male
            // default voice with language en_US shows the male name resource followed by ",
            // en_US".
            var voiceTypeAndLanguage = TextListItem.CreatePrimaryTextItemWithSecondaryText(NUIGadgetResourceManager.GetString(nameof(IDS_ST_VOICE_TYPE_AND_LANGUAGE)), $"{GetName(selectedVoice)}, {selectedVoice.Language}");
            // Opens the page registered in MenuProvider under the TalkBack.Language path.
            voiceTypeAndLanguage.Clicked += (s, e) =>
            {
                NavigateTo(MenuProvider.TalkBack_Language);
            };
            sections.Add(voiceTypeAndLanguage);

            var voiceVolumeItem = TextListItem.CreatePrimaryTextItemWithSecondaryText(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_VOICE_VOLUME)), "75%");
            voiceVolumeItem.IsEnabled = false;
            sections.Add(voiceVolumeItem);

            // The slider spans the client's speed range and starts at its normal speed; e.g. a
            // range Min 1, Normal 8, Max 15 places the thumb at 8 out of 1 to 15.
            var speechRateRow = new SpeechRateRow
            {
                Slider =
                {
                    MinValue = speedRange.Min,
                    MaxValue = speedRange.Max,
                    CurrentValue = speedRange.Normal,
                }
            };
            speechRateRow.Slider.ValueChanged += (s, e) =>
            {
                Logger.Verbose($"Speech rate {e.CurrentValue}");
            };
            sections.Add(speechRateRow);

            // The four feedback switches below share one pattern: read the key for the initial
            // state, then write the new state on each change without rebuilding the page.
            Interop.Vconf.GetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_KEYBOARD_FEEDBACK, out var screenReaderKeyboard);
            var screenReaderKeyboardFeedbackSwitch = new SwitchListItem(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_KEYBOARD_FEEDBACK)), NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_KEYBOARD_INPUT_ALOAD)), screenReaderKeyboard);
            screenReaderKeyboardFeedbackSwitch.Switch.SelectedChanged += (s, e) =>
            {
                Interop.Vconf.SetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_KEYBOARD_FEEDBACK, e.IsSelected);
            };
            sections.Add(screenReaderKeyboardFeedbackSwitch);

            Interop.Vconf.GetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_DESCRIPTION, out var screenReaderDescription);
            var readUsageHintsSwitch = new SwitchListItem(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_READ_USAGE_HINTS_ALOAD)), "", screenReaderDescription);
            readUsageHintsSwitch.Switch.SelectedChanged += (s, e) =>
            {
                Interop.Vconf.SetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_DESCRIPTION, e.IsSelected);
            };
            sections.Add(readUsageHintsSwitch);

            Interop.Vconf.GetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_HAPTIC, out var screenReaderHaptic);
            var vibrationFeedbackSwitch = new SwitchListItem(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_VIBRATION_FEEDBACK)), "", screenReaderHaptic);
            vibrationFeedbackSwitch.Switch.SelectedChanged += (s, e) =>
            {
                Interop.Vconf.SetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_HAPTIC, e.IsSelected);
            };
            sections.Add(vibrationFeedbackSwitch);

            Interop.Vconf.GetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_SOUND_FEEDBACK, out var screenReaderSoundFeedback);
            var soundFeedbackSwitch = new SwitchListItem(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_SOUND_FEEDBACK)), "", screenReaderSoundFeedback);
            soundFeedbackSwitch.Switch.SelectedChanged += (s, e) =>
            {
                Interop.Vconf.SetVconfBool(VCONFKEY_SETAPPL_ACCESSIBILITY_SCREEN_READER_SOUND_FEEDBACK, e.IsSelected);
            };
            sections.Add(soundFeedbackSwitch);

            var statusBarInfo = TextListItem.CreatePrimaryTextItemWithSubText(NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_STATUS_BAR_INFO)), NUIGadgetResourceManager.GetString(nameof(IDS_ST_TTS_STATUS_BAR_INFO_DESCRIPTION)));
            // Opens the page registered under the TalkBack.StatusBar path, where individual
            // indicator items are switched.
            statusBarInfo.Clicked += (s, e) =>
            {
                NavigateTo(MenuProvider.TalkBack_StatusBar);
            };
            sections.Add(statusBarInfo);

            // Rows are added only once all are built, in the order they were appended to sections,
            // which fixes their top-to-bottom order.
            foreach (var row in sections)
            {
                scrollableContent!.Add(row);
            }
        }

        /// <summary>
        /// Returns the localized name of the voice type when the map has a key for it; otherwise it
        /// falls back to the voice's own string form.
        /// </summary>
        private string GetName(SupportedVoice defaultVoice)
        {
            if (voiceTypeResourceKeys.TryGetValue(defaultVoice.VoiceType, out var key))
            {
                return NUIGadgetResourceManager.GetString(key);
            }
            return defaultVoice.ToString();
        }
    }
}
