/*
 * Opens the accessibility page in the settings host and checks that its rows read from and write
 * to the device files. vconf.txt holds key/value pairs under the Keys prefix, and tts.txt
 * describes the speech engine's speed range and voices; tests write both with Device, before the
 * start or during the run. ToggleRow finds a row's switch id on the rendered screen and toggles
 * it, and Key reads the stored value back, so each switch can be matched to its own key.
 */
using System.Text.RegularExpressions;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    public class SettingAccessibilityTests : HostTest
    {
        /// <summary>
        /// The prefix shared by every key this page stores in vconf.txt.
        /// </summary>
        private const string Keys = "db/setting/accessibility/";

        private static string StartPage()
        {
            Start(new SettingsHost.Program("SettingAccessibility"));
            return Screen();
        }

        /// <summary>Toggles the switch in the row that shows the text.</summary>
        private static void ToggleRow(string text)
        {
            // The pattern takes the row text, any run of characters without '#', at most one
            // TextLabel line such as a subtitle, and then captures the id of the first Switch. For
            // example "\"Screen reader (TTS)\"\n  #7 Switch [on]" yields 7, and the command
            // becomes "toggle #7".
            var row = Regex.Match(Screen(), "\"" + Regex.Escape(text) + "\"[^#]*(?:#\\d+ TextLabel[^\\n]*\\n\\s*)?#(\\d+) Switch");
            // The row text is passed as the failure message, so a row that is not found is named
            // in the test output.
            Assert.True(row.Success, text);
            Do("toggle #" + row.Groups[1].Value);
        }

        private static string Key(string name) => DeviceFolder.Get("vconf.txt", Keys + name);

        [Fact]
        public void TalkBackPageShowsTheScreenReaderSwitchFromVconfAndKeepsIt()
        {
            Device("vconf.txt", Keys + "tts\ttrue");

            string screen = StartPage();

            Assert.Contains("TextLabel \"TalkBack\"", screen);
            // The switch state shown on the screen comes from the seeded vconf value true.
            Assert.Matches("\"Screen reader \\(TTS\\)\"\\n\\s*#\\d+ Switch \\[on\\]", screen);
            Assert.Contains("your phone will provide voice feedback", screen);
            ToggleRow("Screen reader (TTS)");
            // Toggling writes the new state straight back to the same key.
            Assert.Equal("false", Key("tts"));
        }

        [Fact]
        public void VoiceRowShowsTheDefaultVoiceAndOpensTheLanguagePage()
        {
            // The speed line gives three numbers, and the voice marked "default" is the one the
            // Voice row reports.
            Device("tts.txt", "speed\t1\t8\t15", "voice\ten_US\tmale", "voice\tko_KR\tmale\tdefault", "voice\tko_KR\tchild");
            Assert.Contains("\"Male, ko_KR\"", StartPage());

            Do("tap \"Voice type and language\"");

            string screen = Screen();
            Assert.DoesNotContain("Screen reader", screen);
            // On the language page every voice is listed as a disabled radio button, and only the
            // default one is selected.
            Assert.Matches("\"Male, en_US\"\\n\\s*#\\d+ RadioButton \\[disabled\\] \\[not selected\\]", screen);
            Assert.Matches("\"Male, ko_KR\"\\n\\s*#\\d+ RadioButton \\[disabled\\] \\[selected\\]", screen);
            Assert.Matches("\"Child, ko_KR\"\\n\\s*#\\d+ RadioButton \\[disabled\\] \\[not selected\\]", screen);
        }

        [Fact]
        public void SpeechRateSliderSpansTheEnginesRange()
        {
            Device("tts.txt", "speed\t2\t5\t9", "voice\ten_US\tfemale");
            // The slider is shown as current/maximum: with speed 2 5 9 it starts at 5 of 9.
            Assert.Contains("Slider value=5/9", StartPage());

            Do("slide Slider 0");
            // Sliding to 0 lands on 2, the lowest speed the engine line allows, not on 0.
            Assert.Contains("Slider value=2/9", Screen());
        }

        [Fact]
        public void FeedbackSwitchesEachKeepTheirOwnKey()
        {
            StartPage();

            ToggleRow("Keyboard feedback");
            // Before each toggle the other keys still hold their earlier values, which shows that
            // a toggle writes only its own key.
            Assert.Equal("false", Key("screen_reader/keyboard_feedback"));
            Assert.Equal("true", Key("screen_reader/description"));
            ToggleRow("Read usage hints aloud");
            ToggleRow("Vibration feedback");
            Assert.Equal("true", Key("screen_reader/sound_feedback"));
            ToggleRow("Sound feedback");

            Assert.Equal("false", Key("screen_reader/description"));
            Assert.Equal("false", Key("screen_reader/haptic"));
            Assert.Equal("false", Key("screen_reader/sound_feedback"));
            Assert.Equal("false", Key("tts"));
        }

        [Fact]
        public void StatusBarPageHasSixSwitchesEachKept()
        {
            StartPage();
            Do("tap \"Status bar information\"");

            Assert.Equal(6, Regex.Matches(Screen(), "Switch \\[on\\]").Count);
            string[] rows = { "Time", "Date", "Battery", "Signal strength", "Bluetooth", "Missed events" };
            string[] keys = { "time", "date", "battery", "signal_strenght", "bluetooth", "missed_events" };
            for (int i = 0; i < rows.Length; i++)
            {
                ToggleRow(rows[i]);
                Assert.Equal("false", Key("tts/indicator/" + keys[i]));
                // Each toggle turns off exactly one switch: after the first the count of switches
                // on falls from 6 to 5, after the sixth to 0.
                Assert.Equal(5 - i, Regex.Matches(Screen(), "Switch \\[on\\]").Count);
            }
        }

        [Fact]
        public void ScreenReaderSwitchRebuildsTheRowsOnceWithFreshValues()
        {
            StartPage();
            // The device files are changed after the page is up, so values read when the page was
            // built would be stale.
            Device("tts.txt", "speed\t1\t4\t6", "voice\ten_GB\tmale");
            Device("vconf.txt", Keys + "screen_reader/haptic\tfalse");

            ToggleRow("Screen reader (TTS)");

            string screen = Screen();
            // Each row text appears once, so turning the screen reader on rebuilds the rows
            // instead of adding a second set.
            Assert.Single(Regex.Matches(screen, "\"Screen reader \\(TTS\\)\""));
            Assert.Single(Regex.Matches(screen, "\"Status bar information\""));
            Assert.Contains("\"Male, en_GB\"", screen);
            Assert.Contains("Slider value=4/6", screen);
            // The Voice row, the slider and the Vibration switch all show the values written after
            // startup.
            Assert.Matches("\"Vibration feedback\"\\n\\s*#\\d+ Switch \\[off\\]", screen);
        }
    }
}
