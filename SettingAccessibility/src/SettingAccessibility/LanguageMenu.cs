/*
 * Builds a read-only page listing every voice the text-to-speech client supports, one radio row
 * per voice labelled with its type and language. The row whose voice type and language both match
 * the client's default voice is shown as selected.
 */
using SettingCore;
using SettingCore.Views;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.Uix.Tts;

namespace SettingAccessibility;

public class LanguageMenu : MenuGadget
{
    public override string ProvideTitle()
    {
        return NUIGadgetResourceManager.GetString("IDS_ST_VOICE_TYPE_AND_LANGUAGE");
    }

    protected override View OnCreate()
    {
        base.OnCreate();
        var scrollableContent = new ScrollableBase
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
        // Grouping the radio buttons lets at most one of them be selected.
        var group = new RadioButtonGroup();
        var client = new TtsClient();
        foreach (var voice in client.GetSupportedVoices())
        {
            // A row is selected only when both type and language equal the default voice.
            // Disabling both the item and its button means nothing can be changed on this page.
            var item = new RadioButtonListItem($"{voice.VoiceType}, {voice.Language}")
            {
                RadioButton = { IsSelected = voice.VoiceType == client.DefaultVoice.VoiceType && voice.Language == client.DefaultVoice.Language },
                IsEnabled = false,
            };
            item.RadioButton.IsEnabled = false;
            group.Add(item.RadioButton);
            scrollableContent.Add(item);
        }
        // The client is needed only to enumerate voices, so it is disposed before the finished
        // view is returned.
        client.Dispose();
        return scrollableContent;
    }
}
