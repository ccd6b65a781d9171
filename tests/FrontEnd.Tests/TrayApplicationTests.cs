/*
 * Runs the TrayApplication program and checks its apps row, the remove mode started by a long
 * press, the delete dialog and the slide animations. Labels are read from the screen dump, while
 * positions and colors come from views looked up by name with HostLoop.Find. This lets a test read
 * PositionY or BackgroundColor after a timed wait.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Tizen;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Xunit;

namespace FrontEnd.Tests
{
    public class TrayApplicationTests : HostTest
    {
        private static string StartTray() => Start(new TrayApplication.Program());

        /// <summary>The labels of the tray apps row, in order.</summary>
        private static string[] TrayLabels()
        {
            string screen = Screen();
            // Slices the dump from ApplicationsView up to QuickAccessView so that only the apps
            // row's labels are collected. Substring throws if QuickAccessView is missing or comes
            // first.
            int start = screen.IndexOf("ApplicationsView");
            string row = screen.Substring(start, screen.IndexOf("QuickAccessView") - start);
            return Regex.Matches(row, "TextLabel \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();
        }

        private static int Crosses() => Regex.Matches(Screen(), "CrossButton").Count;

        private static View Find(string name) => (View)HostLoop.Find(name);

        [Fact]
        public void R1_ShowsAppIconsWithLabelsAndTheQuickAccessRow()
        {
            StartTray();

            Assert.Equal(new[] { "Calculator", "Camera", "Gallery", "Music", "Clock", "Apps" }, TrayLabels());
            string screen = Screen();
            Assert.Contains("icons/camera.png", screen);
            Assert.Matches("QuickAccessView[^#]*(\\s+#\\d+ .*)*TextLabel \"Settings\"", screen);
        }

        [Fact]
        public void R2_TapOpensTheApp()
        {
            StartTray();

            Assert.Contains("launch org.tizen.camera-app", Do("tap Camera"));
            Assert.Contains("launch org.tizen.Apps", Do("tap Apps"));
        }

        [Fact]
        public void R3_LongPressStartsRemoveModeAndATouchElsewhereEndsIt()
        {
            StartTray();

            Do("longpress Gallery");
            // Remove mode puts a cross on each of the five apps; the Apps grid item gets none.
            Assert.Equal(5, Crosses());

            // A tap elsewhere launches nothing, so the output is empty, and it ends remove mode;
            // the next tap on Gallery then launches it.
            Assert.Equal("", Do("tap Settings"));
            Assert.Equal(0, Crosses());
            Assert.Contains("launch org.tizen.gallery", Do("tap Gallery"));
        }

        [Fact]
        public void R4_DeleteTakesTheAppOffTheTrayForGoodWithoutUninstallingIt()
        {
            StartTray();
            Do("longpress Camera");
            // "tap CrossButton" hits the first cross, which belongs to Calculator, so Calculator
            // is the app deleted even though Camera was long pressed.
            Do("tap CrossButton");
            Assert.Contains("Do you want to delete this app from the Tray?", Screen());

            Do("tap Delete");

            Assert.Equal(new[] { "Camera", "Gallery", "Music", "Clock", "Apps" }, TrayLabels());
            Assert.Equal(0, Crosses());
            Assert.DoesNotContain("Delete App", Screen());
            // The package stays installed, and the deletion survives a restart.
            Assert.Contains(DeviceFolder.ReadLines("packages.txt"), line => line.StartsWith("org.tizen.calculator\t"));
            Restart(new TrayApplication.Program());
            Assert.Equal(new[] { "Camera", "Gallery", "Music", "Clock", "Apps" }, TrayLabels());
        }

        [Fact]
        public void R5_BackSlidesTheTrayOutAndALaunchRequestSlidesItIn()
        {
            StartTray();

            Do("key XF86Back");
            // Sliding out takes 500 ms. Halfway, MainView's Y is between 100 and 220, and after
            // the rest of the time it is gone from the dump.
            Do("wait 250");
            Assert.InRange(Find("MainView").PositionY, 100, 220);
            Do("wait 250");
            Assert.DoesNotContain("MainView", Screen());

            Do("appcontrol");
            Assert.Contains("MainView", Screen());
            Do("wait 500");
            Assert.Equal(0, Find("MainView").PositionY);

            // A launch request during the slide-out still brings the tray fully back to Y 0.
            Do("key XF86Back");
            Do("wait 250");
            Do("appcontrol");
            Do("wait 500");
            Assert.Contains("MainView", Screen());
            Assert.Equal(0, Find("MainView").PositionY);
        }

        [Fact]
        public void R5_ThemeChangeRestylesTheTrayAndThePopup()
        {
            StartTray();
            Assert.Equal(new Color("#FAFAFA"), Find("ApplicationsView").BackgroundColor);
            Do("longpress Camera");
            Do("tap CrossButton");

            Do("theme dark");

            Assert.Equal(new Color("#16131A"), Find("ApplicationsView").BackgroundColor);
            Assert.Equal(new Color("#16131A"), Find("AlertDialog").BackgroundColor);
            Assert.Equal(new Color("#FF8A00"), ((Tizen.NUI.Components.Button)HostLoop.Find("Cancel")).TextColor);
        }

        [Fact]
        public void AsManyIconsAsFitTheWidthTheAppsGridLast()
        {
            StartTray();

            // A width of 616 fits three apps plus the Apps grid, and 153 fits only the grid, which
            // always stays last.
            Do("resize 616 361");
            Assert.Equal(new[] { "Calculator", "Camera", "Gallery", "Apps" }, TrayLabels());
            Do("resize 153 361");
            Assert.Equal(new[] { "Apps" }, TrayLabels());
        }

        [Fact]
        public void TheAppsGridIsNeverRemovableAndATouchOnItEndsRemoveMode()
        {
            StartTray();
            Do("longpress Clock");

            // In remove mode the Apps grid item is dimmed to 0.4 and has no cross.
            Assert.Matches("AppItemView \\[opacity 0.4\\]\\s+#\\d+ View\\s+#\\d+ ImageView [^\\n]*apps.png\\s+#\\d+ TextLabel \"Apps\"\\s+#\\d+ QuickAccessView", Screen());
            Assert.Equal(5, Crosses());
            Assert.Equal("", Do("tap Apps"));
            Assert.Equal(0, Crosses());
        }

        [Fact]
        public void CancelKeepsTheAppAndEndsRemoveMode()
        {
            StartTray();
            Do("longpress Music");
            Do("tap CrossButton");

            Do("tap Cancel");

            Assert.Equal(new[] { "Calculator", "Camera", "Gallery", "Music", "Clock", "Apps" }, TrayLabels());
            Assert.Equal(0, Crosses());
            Assert.DoesNotContain("Delete App", Screen());
        }
    }
}
