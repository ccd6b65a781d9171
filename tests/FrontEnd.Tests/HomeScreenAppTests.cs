/*
 * Checks the home screen's wallpaper picture in three cases: the bundled default image while
 * settings.txt has no wallpaper, the path stored before start, and a path written after start. For
 * the last case, the SystemSettings stub's watch on the file raises the change event.
 */
using System.IO;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    public class HomeScreenAppTests : HostTest
    {
        [Fact]
        public void ShowsTheDefaultWallpaperWhileNoneIsSet()
        {
            Start(new HomeScreenApp.Program());

            string screen = Screen();

            Assert.Contains("ImageView image=", screen);
            Assert.Contains("res/HomeScreenApp/images/default_bg.png", screen);
            Assert.DoesNotContain("(missing)", screen);
        }

        [Fact]
        public void ShowsTheWallpaperOfTheSetting()
        {
            Device("settings.txt", "wallpaper_home_screen\t/media/sea.jpg");
            Start(new HomeScreenApp.Program());

            Assert.Contains("image=/media/sea.jpg", Screen());
        }

        [Fact]
        public void FollowsAWallpaperThatAnotherProgramSets()
        {
            Start(new HomeScreenApp.Program());

            // The test writes the file directly rather than using the setter, so only the file
            // watch can report the change.
            File.WriteAllText(DeviceFolder.File("settings.txt"), "wallpaper_home_screen\t/media/hill.jpg\n");

            Assert.Contains("image=/media/hill.jpg", Screen());
        }
    }
}
