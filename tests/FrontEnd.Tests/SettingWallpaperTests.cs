/*
 * Drives the SettingWallpaper page inside the settings host and checks the text dump of the screen
 * after each step. Start comes first, then Do for each action, and Screen is read again after
 * every action because each one changes what it shows. Device seeds or changes device files, and
 * DeviceFolder reads back the stored wallpaper_home_screen value, so the tests check both what is
 * shown and what is saved. TapImage and PickImage turn image file names into taps by id, because
 * image views carry no text label.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    public class SettingWallpaperTests : HostTest
    {
        /// <summary>
        /// Built-in wallpapers are expected as absolute paths under the test output folder. A strip
        /// item such as wallpaper_03.png is shown and saved as this prefix plus its file name.
        /// </summary>
        private static readonly string Wallpapers = AppContext.BaseDirectory + "res/SettingWallpaper/wallpapers/";

        /// <summary>
        /// Opens the host on the SettingWallpaper page and returns its first screen dump; some
        /// tests ignore it.
        /// </summary>
        private static string StartPage()
        {
            Start(new SettingsHost.Program("SettingWallpaper"));
            return Screen();
        }

        /// <summary>Taps the image view whose file name ends the given way (its button takes it).</summary>
        private static void TapImage(string end)
        {
            // Captures the #N id on the first ImageView line whose image path ends with the given
            // text followed by a word boundary. The [^\n]* part keeps the match on one line, and
            // Regex.Escape makes the dots literal. For example, end "next.png" with the line "#12
            // ImageView image=.../light/next.png" gives "tap #12".
            var line = Regex.Match(Screen(), "#(\\d+) ImageView image=[^\\n]*" + Regex.Escape(end) + "\\b");
            // The file name is the failure message, so the test output names a missing image.
            Assert.True(line.Success, end);
            Do("tap #" + line.Groups[1].Value);
        }

        /// <summary>
        /// Null means the key is absent from settings.txt; the preview test uses this to show that
        /// nothing was saved.
        /// </summary>
        private static string Setting() => DeviceFolder.Get("settings.txt", "wallpaper_home_screen");

        private static void OpenAlbums()
        {
            // While the album window is closed, album_normal.png is the folder button's icon;
            // while it is open, the icon is album_pressed.png.
            TapImage("album_normal.png");
        }

        /// <summary>
        /// The order is fixed: the album window must be open before the album label can be tapped,
        /// and the album's images only appear after that tap.
        /// </summary>
        private static void PickImage(string album, string image)
        {
            OpenAlbums();
            Do("tap " + album);
            TapImage(image);
        }

        [Fact]
        public void PageShowsTheWallpaperAStripPageAndTogglesThePreview()
        {
            // Seeds the current wallpaper, so the page must show it before anything is picked.
            Device("settings.txt", "wallpaper_home_screen\t/media/sea.jpg");

            string screen = StartPage();

            Assert.Contains("WallpaperView image=/media/sea.jpg", screen);
            // The app bar title label is expected to be empty.
            Assert.Matches("AppBar\\n\\s*#\\d+ TextLabel \"\"\\n", screen);
            Assert.Contains("\"Tap to preview\"", screen);
            // At the default window size the first strip page ends at wallpaper_06, and no Save is
            // offered before a pick.
            Assert.Contains("wallpaper_06.png", screen);
            Assert.DoesNotContain("wallpaper_07.png", screen);
            Assert.DoesNotContain("Save", screen);
            TapImage("next.png");
            Assert.Contains("wallpaper_08.png", Screen());
            // Preview mode hides the hint and the strip. Tapping the wallpaper view brings the
            // strip back on the same page, with wallpaper_08 still shown.
            Do("tap \"Tap to preview\"");
            screen = Screen();
            Assert.DoesNotContain("Tap to preview", screen);
            Assert.DoesNotContain("wallpaper_08.png", screen);
            Do("tap WallpaperView");
            Assert.Contains("wallpaper_08.png", Screen());
        }

        [Fact]
        public void TappingAStripItemPreviewsItAndOffersSave()
        {
            StartPage();

            TapImage("wallpaper_03.png");

            string screen = Screen();
            Assert.Contains("WallpaperView image=" + Wallpapers + "wallpaper_03.png", screen);
            Assert.Contains("Button \"Save\"", screen);
            // Previewing alone must not write the setting.
            Assert.Null(Setting());
        }

        [Fact]
        public void SaveSetsTheWallpaperThatTheHomeScreenShows()
        {
            StartPage();
            TapImage("wallpaper_03.png");

            Do("tap Save");

            Assert.Equal(Wallpapers + "wallpaper_03.png", Setting());
            // Restarting as the home screen app shows that the saved path is the one that app
            // displays.
            Restart(new HomeScreenApp.Program());
            Assert.Contains("ImageView image=" + Wallpapers + "wallpaper_03.png", Screen());
        }

        [Fact]
        public void FolderButtonListsAlbumsAndAPickedImageJoinsTheStrip()
        {
            StartPage();

            OpenAlbums();

            string screen = Screen();
            // In landscape the album window has a fixed 960x540 size and position; the portrait
            // test expects a different position.
            Assert.Matches("Window \"FolderWindow\" 960x540 at 480,108\\n", screen);
            Assert.Contains("TextLabel \"Albums\"", screen);
            Assert.Matches("AlbumItemLayout\\n\\s*#\\d+ TextLabel \"Camera\"", screen);
            Assert.Contains("album_pressed.png", screen);
            Do("tap Images");
            Assert.Contains("media/Images/sunset.png", Screen());
            TapImage("mountain.png");
            screen = Screen();
            Assert.Contains("WallpaperView image=" + DeviceFolder.File("media/Images/mountain.png"), screen);
            // A picked image joins the strip as a button of its own.
            Assert.Matches("Button\\n\\s*#\\d+ ImageView image=[^\\n]*mountain.png", screen);
            Assert.Contains("Button \"Save\"", screen);
            TapImage("light/back.png");
            Assert.Contains("TextLabel \"Camera\"", Screen());
            Do("tap Close");
            screen = Screen();
            // Close lowers the window instead of removing it. Opening again raises the same window
            // to the top of the dump, which the ^ anchor checks.
            Assert.Contains("\"FolderWindow\" 960x540 at 480,108 [lowered]", screen);
            Assert.Contains("album_normal.png", screen);
            OpenAlbums();
            Assert.Matches("^#\\d+ Window \"FolderWindow\" 960x540 at 480,108\\n", Screen());
        }

        [Fact]
        public void MediaChangesRefreshTheAlbumsAndThemeAndRotationRestyle()
        {
            StartPage();
            // The portrait width fits fewer strip items: wallpaper_02 is visible and wallpaper_03
            // is not.
            Do("rotate portrait");
            string screen = Screen();
            Assert.Contains("wallpaper_02.png", screen);
            Assert.DoesNotContain("wallpaper_03.png", screen);
            PickImage("Images", "sunset.png");
            TapImage("light/back.png");
            Assert.Contains("\"FolderWindow\" 960x540 at 60,612", Screen());

            // Adds a file in a new Trips folder and deletes sunset.png while the page runs. The
            // next screen must list Trips and drop sunset from the strip without a restart, even
            // though the new file's content is not a picture.
            Device("media/Trips/lake.png", "not really a picture");
            File.Delete(DeviceFolder.File("media/Images/sunset.png"));

            screen = Screen();
            Assert.Contains("TextLabel \"Trips\"", screen);
            Assert.DoesNotMatch("Button\\n\\s*#\\d+ ImageView image=[^\\n]*sunset.png", screen);
            Assert.Contains("wallpaper_08.png", screen);
            // The dark theme switches icon paths from images/light to images/dark, including the
            // close button.
            Do("theme dark");
            screen = Screen();
            Assert.Contains("images/dark/next.png", screen);
            Assert.Contains("ImageView(Close) image=" + AppContext.BaseDirectory + "res/SettingWallpaper/images/dark/close.png", screen);
        }

        [Fact]
        public void BackLeavesThePage()
        {
            StartPage();

            Do("tap BackButton");

            // Tapping the back button ends the host loop.
            Assert.True(HostLoop.Exited);
        }

        [Fact]
        public void PagingStopsAtBothEndsAndFollowsTheWindowWidth()
        {
            StartPage();
            // On the first page the previous button is disabled.
            Assert.Matches("Button \\[disabled\\]\\n\\s*#\\d+ ImageView image=[^\\n]*previous.png", Screen());

            TapImage("next.png");
            TapImage("next.png");

            string screen = Screen();
            // Two taps on next reach the last page, where next is disabled.
            Assert.Matches("Button \\[disabled\\]\\n\\s*#\\d+ ImageView image=[^\\n]*next.png", screen);
            Assert.Contains("wallpaper_08.png", screen);
            Assert.DoesNotContain("wallpaper_06.png", screen);
            // Widening the window to 1600x900 changes how many items a page holds, so the last
            // page now starts at wallpaper_05. One tap on previous then reaches the first page,
            // which ends before wallpaper_05, and previous is disabled again.
            Do("resize 1600 900");
            screen = Screen();
            Assert.Contains("wallpaper_05.png", screen);
            Assert.DoesNotContain("wallpaper_04.png", screen);
            TapImage("previous.png");
            screen = Screen();
            Assert.Contains("wallpaper_04.png", screen);
            Assert.DoesNotContain("wallpaper_05.png", screen);
            Assert.Matches("Button \\[disabled\\]\\n\\s*#\\d+ ImageView image=[^\\n]*previous.png", screen);
        }

        [Fact]
        public void SaveIsOfferedOnlyForAWallpaperOtherThanTheCurrentOne()
        {
            Device("settings.txt", "wallpaper_home_screen\t" + Wallpapers + "wallpaper_02.png");
            StartPage();

            // Tapping the wallpaper that is already set offers no Save. After wallpaper_04 is
            // saved it becomes the current one, so Save disappears again.
            TapImage("wallpaper_02.png");
            Assert.DoesNotContain("Save", Screen());
            TapImage("wallpaper_04.png");
            Do("tap Save");

            Assert.DoesNotContain("Save", Screen());
            Assert.Equal(Wallpapers + "wallpaper_04.png", Setting());
        }

        [Fact]
        public void APickedImageIsSavedAsACopyThatItsAlbumLeavesOut()
        {
            StartPage();
            PickImage("Images", "mountain.png");

            Do("tap Save");

            // Saving a picked image stores the path of a custom_wallpaper.jpg copy in
            // media/Images, not the path of the original.
            string copy = DeviceFolder.File("media/Images/custom_wallpaper.jpg");
            Assert.Equal(copy, Setting());
            Assert.True(File.Exists(copy));
            Assert.Contains("WallpaperView image=" + copy, Screen());
            TapImage("light/back.png");
            Do("tap Images");
            // The dump lists the album window before the SettingsHost window, so the text before
            // that window's title covers only the album window.
            string albumWindow = Screen().Split("Window \"SettingsHost\"")[0];
            Assert.Contains("mountain.png", albumWindow);
            // The saved copy is left out of its album's image list.
            Assert.DoesNotContain("custom_wallpaper.jpg", albumWindow);
        }

        [Fact]
        public void AnAlbumHoldingOnlyTheSavedCopyIsNotListed()
        {
            // Deleting the two Images pictures leaves that album with nothing listable but a saved
            // copy, so Images must drop out of the list while Camera stays.
            File.Delete(DeviceFolder.File("media/Images/mountain.png"));
            File.Delete(DeviceFolder.File("media/Images/sunset.png"));
            StartPage();
            PickImage("Camera", "photo_001.png");
            Do("tap Save");

            TapImage("light/back.png");

            string albumWindow = Screen().Split("Window \"SettingsHost\"")[0];
            Assert.Contains("TextLabel \"Camera\"", albumWindow);
            Assert.DoesNotContain("Images", albumWindow);
        }

        [Fact]
        public void AlbumWindowShowsNoAlbumsUntilAnImageArrives()
        {
            // Removing the whole media folder leaves no albums. Device then creates an empty
            // media/Camera/new.png, and the open window must switch from "No albums" to listing
            // Camera without being reopened.
            Directory.Delete(DeviceFolder.File("media"), true);
            StartPage();

            OpenAlbums();

            string screen = Screen();
            Assert.Contains("TextLabel \"No albums\"", screen);
            Assert.DoesNotContain("AlbumView", screen);
            Device("media/Camera/new.png", "");
            screen = Screen();
            Assert.DoesNotContain("No albums", screen);
            Assert.Contains("TextLabel \"Camera\"", screen);
        }
    }
}
