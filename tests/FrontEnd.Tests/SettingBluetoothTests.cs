/*
 * Runs the Bluetooth settings both as a standalone widget and as a page in the settings host, and
 * checks the switch, scanning, pairing, connecting and disconnecting against settings.txt and
 * bluetooth.txt. bluetooth.txt is a tab-separated device table; tests that don't seed it still
 * expect devices named Speaker, Headphones and Keyboard. BtModelImpl keeps static state, so the
 * constructor resets it before each test, since xUnit builds a new instance per test. Tap, pair
 * and connect steps are followed by "wait" commands before their results are read from the screen
 * or the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SettingBluetooth.Model;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    public class SettingBluetoothTests : HostTest
    {
        /// <summary>The model is a process-wide singleton; a real run starts with it fresh.</summary>
        public SettingBluetoothTests()
        {
            // Without this, a scan left running or handlers held by an earlier test would carry
            // over into the next one. isScanning is set to false and the other two fields to null.
            foreach (string field in new[] { "isScanning", "operationStateChanged", "deviceChanged" })
            {
                typeof(BtModelImpl).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, field == "isScanning" ? false : null);
            }
        }

        /// <summary>Starts the widget program with the widget its Main registers.</summary>
        private static void StartWidget(bool bluetoothOn = true)
        {
            Device("settings.txt", "bluetooth_enabled\t" + (bluetoothOn ? "true" : "false"));
            // The dictionary maps the widget type to the id under which it is registered, as the
            // program's Main does.
            Start(new SettingBluetooth.Program(new Dictionary<Type, string> { [typeof(SettingBluetooth.BtWidget)] = "bluetooth@org.tizen.cssetting-bluetooth" }));
        }

        /// <summary>Opens the settings page in the settings host.</summary>
        private static void StartPage()
        {
            Device("settings.txt", "bluetooth_enabled\ttrue");
            Start(new SettingsHost.Program("SettingBluetooth"));
        }

        /// <summary>The screen lines under "Paired devices", or under "Available devices".</summary>
        private static string List(string screen, bool paired)
        {
            // Splitting at the "Available devices" header leaves paired items before it and
            // available items after it. If a header is missing, the indexing throws.
            string[] parts = screen.Split("\"Available devices\"");
            // For paired devices the text before the header is split again at "Paired devices", so
            // only the lines between the two headers are kept.
            return paired ? parts[0].Split("\"Paired devices\"")[1] : parts[1];
        }

        /// <summary>The item line of the device with this name.</summary>
        private static string Item(string name)
        {
            var lines = Screen().Split('\n').ToList();
            // The item line holding states such as [selected] sits just above the line with the
            // device's name. If the name is not found the index becomes -2 and the lookup throws.
            return lines[lines.FindIndex(l => l.Contains("\"" + name + "\"")) - 1];
        }

        /// <summary>
        /// Columns 4 and 5 hold the paired flag and the connected profile, as the tests below read
        /// them.
        /// </summary>
        private static string[] Row(string name) => DeviceFolder.ReadTable("bluetooth.txt").First(r => r[1] == name);

        [Fact]
        public void B1_SwitchTurnsBluetoothOnAndOff()
        {
            StartWidget(bluetoothOn: false);
            Assert.Contains("Switch [off]", Screen());
            // With Bluetooth off, scanning is offered but disabled.
            Assert.Contains("Button \"Scanning\" [disabled]", Screen());

            Do("toggle Switch");

            Assert.Contains("Switch [on]", Screen());
            Assert.DoesNotContain("[disabled]", Screen());
            // The switch stores its state in settings.txt as well as redrawing the screen.
            Assert.Equal("true", DeviceFolder.Get("settings.txt", "bluetooth_enabled"));
            Do("toggle Switch");
            Assert.Contains("Switch [off]", Screen());
            Assert.Equal("false", DeviceFolder.Get("settings.txt", "bluetooth_enabled"));
        }

        [Fact]
        public void B2_ScanShowsTheNoticeUntilStoppedOrFinished()
        {
            StartWidget();
            Assert.DoesNotContain("Scanning for devices", Screen());

            Do("tap Scanning");

            Assert.Contains("Button \"Stop\"", Screen());
            Assert.Contains("Scanning for devices...", Screen());
            Do("tap Stop");
            Assert.Contains("Button \"Scanning\"", Screen());
            Assert.DoesNotContain("Scanning for devices", Screen());
            Do("tap Scanning");
            // Waiting lets a scan end on its own, which must also remove the notice.
            Do("wait 12000");
            Assert.DoesNotContain("Scanning for devices", Screen());
        }

        [Fact]
        public void B3_DiscoveryFillsPairedAndAvailableOnce()
        {
            StartWidget();

            Do("tap Scanning");
            Do("wait 12000");
            // A second scan over the same devices must not list any of them twice.
            Do("tap Scanning");

            string screen = Screen();
            Assert.Contains("\"Speaker\"", List(screen, paired: true));
            Assert.DoesNotContain("\"Headphones\"", List(screen, paired: true));
            Assert.Contains("\"Headphones\"", List(screen, paired: false));
            Assert.Contains("\"Keyboard\"", List(screen, paired: false));
            // Headphones appears exactly once across both lists.
            Assert.Single(screen.Split('\n'), l => l.Contains("\"Headphones\""));
        }

        [Fact]
        public void B3_ThePageInTheSettingsHostScansAtOnce()
        {
            StartPage();

            string screen = Screen();
            Assert.Matches("AppBar\\n\\s*#\\d+ TextLabel \"Bluetooth\"", screen);
            Assert.Contains("Switch [on]", screen);
            // The page starts scanning by itself, so Stop shows without any tap.
            Assert.Contains("Button \"Stop\"", screen);
            Assert.Contains("\"Speaker\"", List(screen, paired: true));
            Assert.Contains("\"Headphones\"", List(screen, paired: false));
        }

        [Fact]
        public void B4_TapUnpairedPairsThenConnectsAudio()
        {
            StartWidget();
            Do("tap Scanning");

            Do("tap Headphones");
            Do("wait 2000");

            Assert.Contains("\"Headphones\"", List(Screen(), paired: true));
            Assert.Contains("[selected]", Item("Headphones"));
            // The range 4..6 takes columns 4 and 5: the device is now paired and connected through
            // A2dp.
            Assert.Equal(new[] { "true", "A2dp" }, Row("Headphones")[4..6]);
        }

        [Fact]
        public void B5_TapPairedConnectsThenDialogDisconnects()
        {
            StartWidget();
            Do("tap Scanning");
            Do("tap Speaker");
            Do("wait 1000");
            Assert.Contains("[selected]", Item("Speaker"));

            Do("tap Speaker");
            Assert.Contains("\"This will end your connection with Speaker.\"", Screen());
            Do("tap Disconnect");
            Do("wait 1000");

            // The dialog page closes once Disconnect is chosen.
            Assert.DoesNotContain("RoundedDialogPage", Screen());
            Assert.DoesNotContain("[selected]", Item("Speaker"));
            // An empty profile column means the device is no longer connected.
            Assert.Equal("", Row("Speaker")[5]);
        }

        [Fact]
        public void B5_ThePageInTheSettingsHostDisconnectsThroughItsDialog()
        {
            StartPage();
            Do("tap Speaker");
            Do("wait 1000");

            Do("tap Speaker");
            Assert.Contains("Button \"Disconnect\"", Screen());
            Do("tap Disconnect");
            Do("wait 1000");

            Assert.DoesNotContain("RoundedDialogPage", Screen());
            Assert.DoesNotContain("[selected]", Item("Speaker"));
        }

        [Fact]
        public void B6_BackAndEscapeExit()
        {
            StartWidget();
            // A key other than back or escape leaves the program running.
            Do("key Menu");
            Assert.False(HostLoop.Exited);

            Do("key XF86Back");

            Assert.True(HostLoop.Exited);
            // The loop is stopped before the second Start so the widget runs fresh for the Escape
            // check.
            HostLoop.Stop();
            StartWidget();
            Do("key Escape");
            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void PairingConnectsAudioBeforeHidAndHidOtherwise()
        {
            // Combo lists two service ids and Keyboard only one of them, so the profile each one
            // ends with shows which of them is tried first.
            Device("bluetooth.txt", "00:00:00:00:00:01\tCombo\tPeripheral\t110B,1124\tfalse\t\t-50", "00:1F:20:3C:7E:02\tKeyboard\tPeripheral/PeripheralKeyboard\t1124\tfalse\t\t-60");
            StartWidget();
            Do("tap Scanning");

            Do("tap Combo");
            Do("wait 2000");
            Do("tap Keyboard");
            Do("wait 2000");

            Assert.Equal("A2dp", Row("Combo")[5]);
            Assert.Equal("Hid", Row("Keyboard")[5]);
            Assert.Contains("[selected]", Item("Keyboard"));
        }

        [Fact]
        public void DiscoveryIsStoppedBeforeAPair()
        {
            StartWidget();
            Do("tap Scanning");

            Do("tap Headphones");

            // The button is back to Scanning straight after the tap, before any wait, so discovery
            // stops before the pairing goes ahead.
            Assert.Contains("Button \"Scanning\"", Screen());
            Do("wait 1000");
            Assert.Equal("true", Row("Headphones")[4]);
        }

        [Fact]
        public void CancelKeepsTheConnectionAndABusyDeviceIsRefused()
        {
            // Speaker starts out paired and connected, so the first tap opens the disconnect
            // dialog.
            Device("bluetooth.txt", "F4:7B:09:5A:3D:13\tSpeaker\tAudioVideo/AudioVideoLoudspeaker\t110B\ttrue\tA2dp\t-48");
            StartWidget();
            Do("tap Scanning");

            Do("tap Speaker");
            Do("tap Cancel");
            Do("wait 1000");

            Assert.DoesNotContain("RoundedDialogPage", Screen());
            Assert.Contains("[selected]", Item("Speaker"));
            // After Cancel the table still holds A2dp, so the connection was left untouched.
            Assert.Equal("A2dp", Row("Speaker")[5]);
            Do("tap Speaker");
            Do("tap Disconnect");
            // Tapped again before the disconnect has had time to finish, the device opens no
            // dialog.
            Do("tap Speaker");
            Assert.DoesNotContain("RoundedDialogPage", Screen());
        }
    }
}
