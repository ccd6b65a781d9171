using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingAccessibility
{
    /// <summary>
    /// The speech-rate row: its title over a slider whose range and value the page sets.
    /// </summary>
    public class SpeechRateRow : View
    {
        public SpeechRateRow()
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            Layout = new LinearLayout
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
            };
            Add(new TextLabel(TextResources.Resources.IDS_ST_TTS_SPEECH_RATE));
            Add(Slider);
        }

        public Slider Slider { get; } = new Slider
        {
            WidthSpecification = LayoutParamPolicies.MatchParent,
        };
    }
}
