/*
 * Drives the Apps program through the host's commands over a fixed package list and checks what
 * the screen and the host output show. The tests cover the sorted grid, launching, remove mode and
 * uninstalling, the select-apps picker mode started by arguments, the window border, Escape, and
 * language and theme changes. Each test writes packages.txt into the device folder before
 * starting, because the program reads its package list when it starts. Labels() and Screen() read
 * the host's text dump of the view tree, so the checks depend on its label and image wording.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Apps;
using Apps.Views;
using Tizen;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Xunit;

namespace FrontEnd.Tests
{
    public class AppsTests : HostTest
    {
        /// <summary>
        /// Tab-separated rows of package id, app id, label, icon path and two flags, listed out of
        /// label order so the grid's sorting is tested. Going by the tests, a true fifth field
        /// keeps Hidden off the grid, and a false sixth field makes Mango's uninstall fail.
        /// </summary>
        private static readonly string[] Packages =
        {
            "pkg.zebra\tapp.zebra\tZebra\ticons/clock.png\tfalse\ttrue",
            "pkg.hidden\tapp.hidden\tHidden\t\ttrue\ttrue",
            "pkg.apple\tapp.apple\tApple\ticons/camera.png\tfalse\ttrue",
            "pkg.mango\tapp.mango\tMango\t\tfalse\tfalse",
            "pkg.kiwi\tapp.kiwi\tKiwi\t\tfalse\ttrue",
        };

        /// <summary>
        /// Returns the host output produced while starting, such as a reply or an exit made at
        /// once.
        /// </summary>
        private static string StartApps(params string[] args)
        {
            Device("packages.txt", Packages);
            return Start(new Program(new CustomBorder()), args);
        }

        /// <summary>The app labels on the screen, in order.</summary>
        private static string Labels() =>
            string.Join(",", Regex.Matches(Screen(), "TextLabel \"(Apple|Hidden|Kiwi|Mango|Zebra|Banana)\"").Select(m => m.Groups[1].Value));

        [Fact]
        public void A1_ListsTheVisibleAppsByLabelWithIconAndName()
        {
            StartApps();

            string screen = Screen();

            Assert.Contains("TextLabel \"All apps\"", screen);
            // Hidden is missing, and Zebra comes last although it is the first row.
            Assert.Equal("Apple,Kiwi,Mango,Zebra", Labels());
            Assert.Contains("icons/camera.png", screen);
        }

        [Fact]
        public void A2_TappingAnAppSendsItsLaunchRequest()
        {
            StartApps();

            Assert.Contains("launch app.kiwi", Do("tap Kiwi"));
        }

        [Fact]
        public void A3_LongPressTurnsRemoveModeOnAndOff()
        {
            StartApps();

            Do("longpress Kiwi");
            // Four delete buttons appear, one for each visible app, with the light theme's image.
            Assert.Equal(4, Regex.Matches(Screen(), @"Button image=.*/light/delete_normal\.png").Count);

            Do("longpress Kiwi");
            Assert.DoesNotContain("delete_normal", Screen());
        }

        [Fact]
        public void A4_DeleteUninstallsThePackageWithAToast()
        {
            StartApps();
            Do("longpress Kiwi");

            // The first button on the screen is Apple's delete button, as the check on
            // packages.txt below shows.
            Do("tap Button");
            Assert.Contains("\"Delete App from the Device\"", Screen());
            string output = Do("tap Delete");

            Assert.Contains("toast: App has been uninstalled successfully", output);
            Assert.Equal("Kiwi,Mango,Zebra", Labels());
            // Uninstalling also removes the row from packages.txt in the device folder, not only
            // from the grid.
            Assert.DoesNotContain("pkg.apple", string.Join("\n", DeviceFolder.ReadLines("packages.txt")));
            Assert.DoesNotContain("delete_normal", Screen());
        }

        [Fact]
        public void A4_AFailedUninstallToastsAndCancelKeepsEverything()
        {
            StartApps();
            Do("longpress Kiwi");
            // In remove mode, tapping an app opens the delete dialog instead of launching it.
            Assert.DoesNotContain("launch", Do("tap Zebra"));

            Do("tap Cancel");
            Assert.DoesNotContain("Delete App", Screen());
            Assert.DoesNotContain("delete_normal", Screen());
            Assert.Equal("Apple,Kiwi,Mango,Zebra", Labels());
            Do("longpress Kiwi");
            Do("tap Mango");

            // Mango's row has a false sixth field, so the uninstall fails and the grid stays
            // unchanged.
            Assert.Contains("toast: This app can't be uninstalled", Do("tap Delete"));
            Assert.Equal("Apple,Kiwi,Mango,Zebra", Labels());
        }

        /// <summary>The program, with the resume the device runs when it comes back to the front.</summary>
        private class ResumedApps : Program
        {
            /// <summary>
            /// Exposes the protected OnResume so the test can run the resume step itself.
            /// </summary>
            public ResumedApps() : base(new CustomBorder()) { }

            public void Resume() => OnResume();
        }

        [Fact]
        public void A5_AnInstalledPackageJoinsTheGridInLabelOrder()
        {
            Device("packages.txt", Packages);
            var app = new ResumedApps();
            Start(app);

            // Banana is sorted between Apple and Kiwi, and the nodisplay flag keeps Ghost off the
            // grid; a later resume must neither duplicate nor reorder the grid.
            Do("install pkg.banana app.banana Banana");
            Do("install pkg.ghost app.ghost Ghost nodisplay");

            Assert.Equal("Apple,Banana,Kiwi,Mango,Zebra", Labels());
            Assert.DoesNotContain("Ghost", Screen());
            app.Resume();
            Assert.Equal("Apple,Banana,Kiwi,Mango,Zebra", Labels());
        }

        [Fact]
        public void A6_ThePickerRepliesWithTheTickedAppsAndExits()
        {
            // SelectApps mode leaves the pinned app (Zebra) out of the grid, and Add starts
            // disabled until an app is ticked.
            StartApps("taskBar=SelectApps", "taskBarPinnedApps=app.zebra", "--reply");
            Assert.Equal("Apple,Kiwi,Mango", Labels());
            Assert.Contains("Button \"Add\" [disabled]", Screen());

            Do("tap Apple");
            Do("tap Mango");
            Assert.Equal(2, Regex.Matches(Screen(), @"CheckBox image=.*checkbox_selected\.png").Count);
            string output = Do("tap Add");

            // With --reply, the ticked app ids are sent, comma-separated in grid order, and the
            // program then exits.
            Assert.Contains("reply Succeeded org.tizen.Apps operation=http://tizen.org/appcontrol/operation/send SelectedApps=app.apple,app.mango", output);
            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void A6_AddNeedsATickAndRepliesOnlyWhenAsked()
        {
            StartApps("taskBar=SelectApps", "taskBarPinnedApps=app.kiwi,app.zebra");
            Assert.Equal("Apple,Mango", Labels());

            // Each tap toggles the tick, so after three taps Mango is ticked and Add is enabled
            // again.
            Do("tap Mango");
            Do("tap Mango");
            Assert.Contains("Button \"Add\" [disabled]", Screen());
            Do("tap Mango");
            Assert.DoesNotContain("Button \"Add\" [disabled]", Screen());

            // Without --reply, Add sends nothing and the program keeps running.
            Assert.DoesNotContain("reply", Do("tap Add"));
            Assert.False(HostLoop.Exited);
        }

        [Fact]
        public void A6_AnyOtherTaskBarValueExits()
        {
            StartApps("taskBar=Pinned");

            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void A7_TheBorderMaximizesRestoresResizesFollowsRotationAndCloses()
        {
            StartApps();
            // The window is centred on the 1920x1080 display: (1920−960)/2 = 480 and (1080−488)/2
            // = 296.
            Assert.Contains("Window \"Apps\" 960x488 at 480,296", Screen());

            Do("tap Maximize");
            Assert.Contains("Window \"Apps\" 1920x1080 at 0,0 [maximized]", Screen());
            Assert.Contains("smallwindow.png", Screen());
            Do("tap Maximize");
            Assert.Contains("Window \"Apps\" 960x488 at 480,296", Screen());
            Assert.Matches(@"""Maximize"" image=\S*/images/maximalize\.png", Screen());

            Do("resize 800 400");
            Assert.Contains("Window \"Apps\" 800x400", Screen());
            Do("rotate portrait");
            // In portrait the display is 1080x1920, and the window is laid out again regardless of
            // the earlier resize: (1080−540)/2 = 270 and (1920−908)/2 = 506.
            Assert.Contains("Window \"Apps\" 540x908 at 270,506", Screen());

            Do("tap Close");
            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void A7_TheBorderMinimizes()
        {
            StartApps();

            Do("tap Minimize");

            Assert.Equal("(no window shown)", Screen().Trim());
        }

        [Fact]
        public void A8_EscapeExits()
        {
            StartApps();

            Do("key Escape");

            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void A9_LanguageAndThemeChangesUpdateTextsAndColours()
        {
            // The language command changes the current culture, so the culture is saved here and
            // the finally block restores it even if the check fails.
            var culture = CultureInfo.CurrentCulture;
            StartApps();
            var grid = (View)HostLoop.Find("AppView");
            Assert.Equal(new Color("#FAFAFA"), grid.BackgroundColor);

            try
            {
                Do("language ko_KR");
                Assert.Contains("TextLabel \"모든 앱\"", Screen());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Do("theme dark");
            // Long-pressing shows the delete buttons so the image path of the dark theme can be
            // checked.
            Do("longpress Kiwi");

            Assert.Equal(new Color("#16131A"), grid.BackgroundColor);
            Assert.Contains("/dark/delete_normal.png", Screen());
        }
    }
}
