/*
 * Drives the SettingWiFiDirect page with peers seeded in wifidirect_peers.txt, one per line: name,
 * address and signal in dBm, separated by tabs. The test then advances simulated time with "wait"
 * so the scan, connect and disconnect steps can finish. The page lists peers only after its scan
 * ends, with the strongest signal first.
 */
using Xunit;

namespace FrontEnd.Tests
{
    public class SettingWiFiDirectTests : HostTest
    {
        private static string StartPage(params string[] peers)
        {
            // The device name My Tab appears in the visibility text. The peers are written before
            // Start so the first scan sees them.
            Device("settings.txt", "device_name\tMy Tab");
            Device("wifidirect_peers.txt", peers);
            Start(new SettingsHost.Program("SettingWiFiDirect"));
            return Screen();
        }

        /// <summary>Starts the page and lets its first scan (10 s) end.</summary>
        private static string Scanned()
        {
            StartPage("Phone\t02:00:00:00:00:01\t-70", "TV\t02:00:00:00:00:02\t-40", "Printer\t02:00:00:00:00:03\t-55");
            // The first scan lasts 10000 ms, and waiting that long ends it.
            Do("wait 10000");
            return Screen();
        }

        [Fact]
        public void PageShowsTheDeviceNameScansAndListsPeersStrongestFirst()
        {
            string screen = StartPage("Phone\t02:00:00:00:00:01\t-70", "TV\t02:00:00:00:00:02\t-40", "Printer\t02:00:00:00:00:03\t-55");
            Assert.Contains("\"Your device (My Tab) is currently visible to nearby devices\"", screen);
            Assert.Matches("\"Available devices\"\\n\\s*#\\d+ LottieAnimationView [^\\n]*loadingAnimation.json \\[playing\\]\\n", screen);
            // While the scan runs, the loading animation plays and no peer is listed.
            Assert.DoesNotContain("Printer", screen);

            Do("wait 10000");

            screen = Screen();
            Assert.Contains("loadingAnimation.json [opacity 0]", screen);
            // -40 is strongest, then -55, then -70, so the order is TV, Printer, Phone.
            Assert.Matches("\"TV\"\\n\\s*#\\d+ TextLabel \"Available\"[\\s\\S]*\"Printer\"[\\s\\S]*\"Phone\"", screen);
        }

        [Fact]
        public void TappingAPeerConnectsItUnderConnectedDevices()
        {
            Scanned();

            Do("tap Printer");
            Assert.Matches("\"Printer\"\\n\\s*#\\d+ TextLabel \"Connecting...\"", Screen());

            // Connecting takes 2000 ms. Afterwards the peer is listed under "Connected devices"
            // and the other peers are no longer shown.
            Do("wait 2000");

            string screen = Screen();
            Assert.Contains("\"Connected devices\"", screen);
            Assert.Matches("\"Printer\"\\n\\s*#\\d+ TextLabel \"Connected\"", screen);
            Assert.DoesNotContain("\"TV\"", screen);
        }

        [Fact]
        public void TappingTheConnectedPeerDisconnectsAndScansAgain()
        {
            Scanned();
            Do("tap Printer");
            Do("wait 2000");

            Do("tap Printer");
            Assert.Contains("\"Disconnecting...\"", Screen());
            // Disconnecting takes 1000 ms and starts a new scan at once, so the animation stays
            // visible until another 10000 ms have passed.
            Do("wait 1000");
            string screen = Screen();
            Assert.Matches("\"Printer\"\\n\\s*#\\d+ TextLabel \"Available\"", screen);
            Assert.DoesNotMatch("\\[opacity 0\\]", screen);

            Do("wait 10000");

            screen = Screen();
            Assert.Contains("\"Available devices\"", screen);
            Assert.Contains("[opacity 0]", screen);
            Assert.Matches("\"TV\"[\\s\\S]*\"Printer\"[\\s\\S]*\"Phone\"", screen);
        }

        [Fact]
        public void PeersOfEqualSignalKeepTheirFileOrder()
        {
            // C at -30 comes first and D at -90 last. A and B tie at -50 and must keep their file
            // order, so the sort has to be stable.
            StartPage("A\t02:00:00:00:00:0a\t-50", "B\t02:00:00:00:00:0b\t-50", "C\t02:00:00:00:00:0c\t-30", "D\t02:00:00:00:00:0d\t-90");
            Do("wait 10000");
            Assert.Matches("\"C\"[\\s\\S]*\"A\"[\\s\\S]*\"B\"[\\s\\S]*\"D\"", Screen());
        }
    }
}
