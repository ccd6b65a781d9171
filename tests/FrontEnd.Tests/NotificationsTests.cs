/*
 * Drives the notifications program through the test host and checks both what it draws and what it
 * writes back. Each test seeds notifications.txt with tab-separated rows (app id, a number, title,
 * content), starts the program, sends text commands through Do and reads the rendered tree from
 * Screen, where quoted strings are the texts of labels and buttons. Posted reads the same file
 * after the actions, so a cleared notification has to disappear from both the screen and the file.
 * BinOf and the back-button lookups take an element id, the first token of a screen line, so that
 * one button can be tapped among many alike.
 */
using System.Linq;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    public class NotificationsTests : HostTest
    {
        /// <summary>
        /// The device file has to be written before Start, because the program reads it when it
        /// starts; with no arguments the file is empty and the list starts blank.
        /// </summary>
        private static void StartWith(params string[] lines)
        {
            Device("notifications.txt", lines);
            Start(new Notifications.Program());
        }

        /// <summary>
        /// Two rows from different apps, so the tests can check that acting on one leaves the other
        /// alone.
        /// </summary>
        private static void StartWithTwo() => StartWith("org.tizen.clock\t1\tAlarm\tWake up at 7:00", "org.tizen.gallery\t2\tGallery\t3 new pictures saved");

        /// <summary>The bin button of the row with this title.</summary>
        private static string BinOf(string title)
        {
            // The bin is found by position: the first line holding " Button " at or below the
            // row's quoted title. If the title is absent, FindIndex gives -1 and Skip(-1) skips
            // nothing, so the search starts at the top of the screen.
            var lines = Screen().Split('\n').ToList();
            int row = lines.FindIndex(l => l.Contains("\"" + title + "\""));
            string bin = lines.Skip(row).First(l => l.Contains(" Button "));
            // A line such as "  #12 Button ..." trims and splits to "#12", which Do accepts as
            // "tap #12".
            return bin.Trim().Split(' ')[0];
        }

        /// <summary>
        /// The file as the program leaves it, one line per notification still posted.
        /// </summary>
        private static string[] Posted() => DeviceFolder.ReadLines("notifications.txt");

        [Fact]
        public void N1_ListsThePostedNotifications()
        {
            StartWithTwo();

            string screen = Screen();

            Assert.Contains("\"Alarm\"", screen);
            Assert.Contains("\"Wake up at 7:00\"", screen);
            Assert.Contains("\"Gallery\"", screen);
            Assert.Contains("\"3 new pictures saved\"", screen);
            // Checked without quotes, so the notice text must not appear anywhere on the screen.
            Assert.DoesNotContain("No notifications", screen);
        }

        [Fact]
        public void N1_WithNoneShowsTheNoticeAndNoClearAll()
        {
            StartWith();

            string screen = Screen();

            Assert.Contains("\"No notifications\"", screen);
            Assert.DoesNotContain("Clear all", screen);
        }

        [Fact]
        public void N2_TheBinClearsOnlyItsNotification()
        {
            StartWithTwo();

            Do("tap " + BinOf("Alarm"));

            string screen = Screen();
            // Unquoted, so neither the title nor any other text containing "Alarm" may remain.
            Assert.DoesNotContain("Alarm", screen);
            Assert.Contains("\"Gallery\"", screen);
            // One line left in the file shows the bin removed the stored notification as well, not
            // just its row.
            Assert.Single(Posted());
        }

        [Fact]
        public void N2_ClearingTheLastOneShowsTheNotice()
        {
            StartWith("org.tizen.clock\t1\tAlarm\tWake up at 7:00");

            Do("tap " + BinOf("Alarm"));

            string screen = Screen();
            Assert.Contains("\"No notifications\"", screen);
            Assert.DoesNotContain("Clear all", screen);
        }

        [Fact]
        public void N3_ClearAllEmptiesTheList()
        {
            StartWithTwo();

            Do("tap \"Clear all\"");

            string screen = Screen();
            Assert.Contains("\"No notifications\"", screen);
            Assert.DoesNotContain("Gallery", screen);
            Assert.Empty(Posted());
        }

        [Fact]
        public void N4_TappingANotificationOpensItsDetail()
        {
            StartWithTwo();

            Do("tap Gallery");

            string screen = Screen();
            Assert.Contains("Button \"3 new pictures saved\"", screen);
            // The detail replaces the list entirely: no CollectionView and no Clear all button
            // remain.
            Assert.DoesNotContain("CollectionView", screen);
            Assert.DoesNotContain("Clear all", screen);
            // The content button is fetched from the live tree, so its text color can be compared
            // with a fixed color as well as its text.
            Assert.Equal(new Tizen.NUI.Color("#090E21"), ((Tizen.NUI.Components.Button)HostLoop.Find("3 new pictures saved")).TextColor);
        }

        [Fact]
        public void N4_ANotificationWithoutContentShowsThePlaceholder()
        {
            StartWith();
            // A notify command with only an app id and a title posts a notification with no
            // content, which is what brings up the placeholder.
            Do("notify org.tizen.clock Timer");

            Do("tap Timer");

            Assert.Contains("Button \"Detail Content Absent\"", Screen());
        }

        [Fact]
        public void N5_TappingTheDetailLaunchesTheAppThatPostedIt()
        {
            StartWithTwo();
            Do("tap Alarm");

            // Do returns the host's output for the command, and tapping the content must produce a
            // launch of the app id from the notification's first column.
            Assert.Contains("launch org.tizen.clock", Do("tap \"Wake up at 7:00\""));
        }

        [Fact]
        public void N6_BackButtonOrKeyReturnsToTheListAndBackOnTheListExits()
        {
            StartWithTwo();
            Do("tap Alarm");
            // The back button is identified by the line that shows its back.png image, then tapped
            // through its element id.
            string back = Screen().Split('\n').First(l => l.Contains("back.png")).Trim().Split(' ')[0];

            Do("tap " + back);
            Assert.Contains("\"Gallery\"", Screen());

            Do("tap Gallery");
            // The hardware back key on the detail acts like the back button and returns to the
            // list without exiting.
            Do("key XF86Back");
            Assert.False(HostLoop.Exited);
            Assert.Contains("\"Alarm\"", Screen());

            // A second back key, now on the list, ends the program.
            Do("key XF86Back");
            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void N6_TheBackButtonOnTheListExits()
        {
            StartWithTwo();
            string back = Screen().Split('\n').First(l => l.Contains("back.png")).Trim().Split(' ')[0];

            Do("tap " + back);

            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void N6_TheSameNotificationCanBeOpenedAgainAfterBack()
        {
            StartWithTwo();
            Do("tap Alarm");
            Do("key XF86Back");

            // After going back the detail must be gone, so the next tap has to open it again
            // instead of finding it still shown.
            Assert.DoesNotContain("Button \"Wake up at 7:00\"", Screen());
            Do("tap Alarm");

            Assert.Contains("Button \"Wake up at 7:00\"", Screen());
        }

        [Fact]
        public void N7_ANotificationPostedWhileOpenAppears()
        {
            StartWith();

            // The text after " | " becomes the content, so "Camera" and "Photo saved" must show as
            // separate quoted texts.
            Do("notify org.tizen.camera-app Camera | Photo saved");

            string screen = Screen();
            Assert.Contains("\"Camera\"", screen);
            Assert.Contains("\"Photo saved\"", screen);
            Assert.DoesNotContain("No notifications", screen);
        }

        [Fact]
        public void N8_BorderRotationThemeAndLanguage()
        {
            StartWithTwo();
            // The window's size and position string as drawn by the host's border.
            Assert.Contains("960x488 at 480,296", Screen());

            // The first Maximize swaps the icon to smallwindow.png and the second restores the
            // window, so the rotation below starts from the normal size.
            Do("tap Maximize");
            Assert.Contains("smallwindow.png", Screen());
            Do("tap Maximize");
            // In portrait the same size appears at a different position.
            Do("rotate portrait");
            Assert.Contains("960x488 at 60,716", Screen());

            Do("theme dark");
            Assert.Contains("dark/clear.png", Screen());
            Do("language ko_KR");
            // Switching the language re-labels the Clear all button with its Korean text.
            Assert.Contains("\"모두 지우기\"", Screen());

            Do("tap Close");
            Assert.True(HostLoop.Exited);
        }
    }
}
