// Stand-in for the settings framework's list items: rows of text labels with a switch, a radio
// button, or a tap that raises Clicked. They keep their texts and controls as child views, so the
// screen shows each row with its labels and state; nothing is styled or measured.
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingCore
{
    /// <summary>A row with its texts and a switch at the end.</summary>
    public class SwitchListItem : View
    {
        public SwitchListItem(string primaryText, string secondaryText, bool isOn)
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            Layout = new LinearLayout { LinearOrientation = LinearLayout.Orientation.Horizontal };
            Views.TextListItem.AddTexts(this, primaryText, secondaryText);
            Switch = new Switch { IsSelected = isOn };
            Add(Switch);
        }

        public Switch Switch { get; }
    }
}

namespace SettingCore.Views
{
    /// <summary>A row of texts; a tap on it raises Clicked (a disabled row takes no taps).</summary>
    public class TextListItem : Button
    {
        private TextListItem(string primaryText, string secondaryText, LinearLayout.Orientation orientation)
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            Layout = new LinearLayout { LinearOrientation = orientation };
            AddTexts(this, primaryText, secondaryText);
        }

        /// <summary>The text with a value beside it.</summary>
        public static TextListItem CreatePrimaryTextItemWithSecondaryText(string primaryText, string secondaryText)
        {
            return new TextListItem(primaryText, secondaryText, LinearLayout.Orientation.Horizontal);
        }

        /// <summary>The text with a description under it.</summary>
        public static TextListItem CreatePrimaryTextItemWithSubText(string primaryText, string subText)
        {
            return new TextListItem(primaryText, subText, LinearLayout.Orientation.Vertical);
        }

        internal static void AddTexts(View row, string primaryText, string secondaryText)
        {
            row.Add(new TextLabel(primaryText));
            if (!string.IsNullOrEmpty(secondaryText))
            {
                row.Add(new TextLabel(secondaryText));
            }
        }
    }

    /// <summary>A row with a text and a radio button.</summary>
    public class RadioButtonListItem : View
    {
        public RadioButtonListItem(string text)
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            Layout = new LinearLayout { LinearOrientation = LinearLayout.Orientation.Horizontal };
            Add(new TextLabel(text));
            RadioButton = new RadioButton();
            Add(RadioButton);
        }

        public RadioButton RadioButton { get; }
    }

    /// <summary>The settings app's back button: a button showing the back icon.</summary>
    public class BackButton : Button
    {
        public BackButton()
        {
            IconURL = global::System.AppContext.BaseDirectory + "res/Tizen/images/back.png";
        }
    }
}
