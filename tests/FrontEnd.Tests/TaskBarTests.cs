/*
 * Runs the TaskBar program against seeded device files and reads its state back from the screen
 * dump, the pinned apps file, notifications.txt and packages.txt. Bar condenses the dump into one
 * line of app names, with "+" for the add button and [running] markers, so most checks compare
 * that one line. A long press opens a menu whose entries are tapped by text, and a tap on Scrim
 * closes it. The add button is tapped by id because it has no label.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Tizen;
using Tizen.NUI;
using Xunit;

namespace FrontEnd.Tests
{
    /// <summary>
    /// The seed pins Calculator, Camera and Gallery; Clock runs, so it is the quick-access app;
    /// Clock and Gallery have a notification.
    /// </summary>
    public class TaskBarTests : HostTest
    {
        /// <summary>
        /// The path is relative to the device folder, and the file holds one app id per line in bar
        /// order.
        /// </summary>
        private const string PinnedFile = "apps/TaskBar/data/pinned_apps.txt";

        private static string[] Pinned() => File.ReadAllLines(DeviceFolder.File(PinnedFile));

        /// <summary>The #N of the first screen line that contains the text.</summary>
        private static string Id(string text) => Regex.Match(Screen().Split('\n').First(l => l.Contains(text)), @"#\d+").Value;

        private static string AddButton() => Id("add.png");

        /// <summary>The app buttons of the screen, in order, with [running] after a running one.</summary>
        private static string Bar()
        {
            var lines = Screen().Split('\n');
            return string.Join(" ", lines.Select((l, i) =>
            {
                // App buttons appear as Button(Name). Any other line gives "+" when it shows
                // add.png and null otherwise, and the nulls are dropped afterwards.
                var m = Regex.Match(l, @"Button\((\w+)\)");
                if (!m.Success)
                {
                    return l.Contains("add.png") ? "+" : null;
                }
                // A running app has an Indicator on the line right after its button, and the
                // bounds check stops the last line from reading past the end. For example, "#5
                // Button(Clock)" followed by a line containing Indicator gives "Clock[running]".
                return m.Groups[1].Value + (i + 1 < lines.Length && lines[i + 1].Contains("Indicator") ? "[running]" : "");
            }).Where(s => s != null));
        }

        [Fact]
        public void T1_ShowsPinnedAppsAddButtonAndRunningQuickAccessApps()
        {
            Start(new TaskBar.Program());

            // Pinned apps come first in file order, then the add button, then running apps that
            // are not pinned.
            Assert.Equal("Calculator Camera Gallery + Clock[running]", Bar());
            Assert.Contains("icons/calculator.png", Screen());
        }

        [Fact]
        public void T2_TapLaunchesTheAppAndMarksItRunning()
        {
            Start(new TaskBar.Program());

            Assert.Contains("launch org.tizen.camera-app", Do("tap Camera"));

            Assert.Equal("Calculator Camera[running] Gallery + Clock[running]", Bar());
        }

        [Fact]
        public void T3_LongPressOpensTheAppMenuAndUnpinRemovesIt()
        {
            Start(new TaskBar.Program());

            Do("longpress Gallery");

            string screen = Screen();
            Assert.Contains("MenuItem \"Open\"", screen);
            Assert.Contains("MenuItem \"Unpin\"", screen);
            // The open menu dims the other app items to half opacity.
            Assert.Matches(@"AppItemView \[opacity 0.5\]\s+#\d+ Button\(Calculator\)", screen);
            Do("tap Unpin");
            Assert.Equal("Calculator Camera + Clock[running]", Bar());
            // Unpin rewrites the pinned file without the app.
            Assert.Equal(new[] { "org.tizen.calculator", "org.tizen.camera-app" }, Pinned());
        }

        [Fact]
        public void T4_AddAsksThePickerAndPinsTheAppsItSendsBack()
        {
            Start(new TaskBar.Program());

            string launch = Do("tap " + AddButton());

            // The picker request carries the pinned ids, comma-joined, plus --reply. The ids in
            // the reply's SelectedApps are appended to both the bar and the file.
            Assert.Contains("launch org.tizen.Apps taskBar=SelectApps taskBarPinnedApps=org.tizen.calculator,org.tizen.camera-app,org.tizen.gallery --reply", launch);
            Do("reply SelectedApps=org.tizen.music-player");
            Assert.Equal("Calculator Camera Gallery Music + Clock[running]", Bar());
            Assert.Equal("org.tizen.music-player", Pinned().Last());
        }

        [Fact]
        public void T5_LongPressOnAddOffersAddAppsWhichOpensThePicker()
        {
            Start(new TaskBar.Program());

            Do("longpress " + AddButton());

            Assert.Contains("MenuItem \"Add apps\"", Screen());
            Assert.Contains("launch org.tizen.Apps taskBar=SelectApps", Do("tap \"Add apps\""));
            Assert.DoesNotContain("Add apps", Screen());
        }

        [Fact]
        public void T6_FollowsTheThemeAndTheDisplay()
        {
            Start(new TaskBar.Program());

            Do("theme dark");
            Do("rotate portrait");

            string screen = Screen();
            Assert.Contains("images/dark/add.png", screen);
            Assert.Contains("images/dark/indicator.png", screen);
            var bar = Window.Instance.GetDefaultLayer().Children[0];
            Assert.Equal(1080, bar.SizeWidth);
            // In portrait the bar spans the 1080 width and sits 64 above the 1920 bottom edge. The
            // window's input region starts at the same Y, so only the bar takes touches.
            Assert.Equal(1920 - 64, bar.Position2D.Y);
            Assert.Equal(1920 - 64, Window.Instance.InputRegion.Y);
        }

        [Fact]
        public void TheReplyPinsOnlyAppsNotPinnedYet()
        {
            Start(new TaskBar.Program());
            Do("tap " + AddButton());

            // Gallery is already pinned and music-player is listed twice, so only one new id is
            // pinned, which makes four.
            Do("reply SelectedApps=org.tizen.gallery,org.tizen.music-player,org.tizen.music-player");

            Assert.Equal("Calculator Camera Gallery Music + Clock[running]", Bar());
            Assert.Equal(4, Pinned().Length);
        }

        [Fact]
        public void PinMovesAQuickAccessAppToThePinnedAppsThePickerLeavesOut()
        {
            Start(new TaskBar.Program());

            Do("longpress Clock");
            Do("tap Pin");

            // Pinning moves Clock before the add button. The trailing space in the expected launch
            // text checks that org.tizen.clock ends the pinned list.
            Assert.Equal("Calculator Camera Gallery Clock[running] +", Bar());
            Assert.Contains("taskBarPinnedApps=org.tizen.calculator,org.tizen.camera-app,org.tizen.gallery,org.tizen.clock ", Do("tap " + AddButton()));
        }

        [Fact]
        public void MenuEntriesFollowTheAppsState()
        {
            Device("running.txt", "org.tizen.calculator", "org.tizen.clock");
            Device(PinnedFile, "org.tizen.calculator", "org.tizen.camera-app", "org.tizen.setting");
            Start(new TaskBar.Program());

            // Opens the app's menu, collects its entry names in order and closes it with Scrim, so
            // each call starts with no menu open.
            string Menu(string app)
            {
                Do("longpress " + app);
                string items = string.Join(",", Regex.Matches(Screen(), "MenuItem \"(\\w+)\"").Select(m => m.Groups[1].Value));
                Do("tap Scrim");
                return items;
            }

            // Close appears only for running apps and Clear only for apps with notifications; Pin
            // or Unpin follows the pinned file. org.tizen.setting shows as Settings and has no
            // Uninstall entry.
            Assert.Equal("Open,Unpin,Close,Uninstall", Menu("Calculator"));
            Assert.Equal("Open,Unpin,Uninstall", Menu("Camera"));
            Assert.Equal("Open,Unpin", Menu("Settings"));
            Assert.Equal("Open,Pin,Close,Clear,Uninstall", Menu("Clock"));
            // A new notification for the camera adds Clear to its menu.
            Do("notify org.tizen.camera-app Photo saved");
            Assert.Equal("Open,Unpin,Clear,Uninstall", Menu("Camera"));
        }

        [Fact]
        public void ClearDeletesTheNotificationsOfTheApp()
        {
            Start(new TaskBar.Program());

            Do("longpress Clock");
            Do("tap Clear");

            // Clear removes only the Clock lines from notifications.txt, and afterwards the Clock
            // menu has no Clear entry.
            Assert.DoesNotContain("org.tizen.clock", File.ReadAllText(DeviceFolder.File("notifications.txt")));
            Assert.Contains("org.tizen.gallery", File.ReadAllText(DeviceFolder.File("notifications.txt")));
            Do("longpress Clock");
            Assert.DoesNotContain("MenuItem \"Clear\"", Screen());
        }

        [Fact]
        public void CloseEndsTheAppAndUninstallTakesItOffTheBar()
        {
            Device("running.txt", "org.tizen.calculator", "org.tizen.clock");
            Start(new TaskBar.Program());

            Do("longpress Clock");
            Do("tap Close");
            Do("longpress Calculator");
            Do("tap Uninstall");

            // Closing Clock drops it from the bar because it is not pinned. Uninstalling
            // Calculator removes it from the bar, the pinned file and packages.txt.
            Assert.Equal("Camera Gallery +", Bar());
            Assert.DoesNotContain("org.tizen.calculator", Pinned());
            Assert.DoesNotContain("org.tizen.calculator", File.ReadAllText(DeviceFolder.File("packages.txt")));
        }

        [Fact]
        public void AnOpenMenuDimsTheRestAndTakesTheWholeScreenUntilItCloses()
        {
            Start(new TaskBar.Program());

            Do("longpress Camera");

            string screen = Screen();
            Assert.Matches(@"AppItemView\s+#\d+ Button\(Camera\)", screen);
            // Apart from the pressed Camera item, the three other app items and the add button's
            // view are dimmed. The input region covers the full screen (Y 0) until Scrim closes
            // the menu; then it returns to the bar's 1080 - 64.
            Assert.Equal(3, Regex.Matches(screen, @"AppItemView \[opacity 0.5\]").Count);
            Assert.Matches(@"View \[opacity 0.5\]\s+#\d+ Button image=.*add.png", screen);
            Assert.Equal(0, Window.Instance.InputRegion.Y);
            Do("tap Scrim");
            Assert.DoesNotContain("opacity", Screen());
            Assert.Equal(1080 - 64, Window.Instance.InputRegion.Y);
        }
    }
}
