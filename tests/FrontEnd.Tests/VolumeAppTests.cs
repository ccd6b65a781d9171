/*
 * Drives VolumeApp, which stays hidden until an "appcontrol" launch request. The tests check the
 * media level both on screen, as the slider value out of 15 and the level icon, and in volume.txt.
 * Volume keys, slider drags and level changes made elsewhere all move the same level, and a
 * warning caps it until higher levels are allowed.
 */
using Tizen;
using Tizen.NUI;
using Xunit;

namespace FrontEnd.Tests
{
    public class VolumeAppTests : HostTest
    {
        private static string MediaLevel() => DeviceFolder.Get("volume.txt", "media");

        /// <summary>
        /// Seeds the media level, starts the app and then shows its window, since starting alone
        /// shows no window.
        /// </summary>
        private static string StartShown(string level)
        {
            Device("volume.txt", "media\t" + level);
            Start(new VolumeApp.Program());
            Do("appcontrol");
            return Screen();
        }

        [Fact]
        public void StartsHiddenAndShowsOnTheNextLaunchRequest()
        {
            Start(new VolumeApp.Program());
            Assert.Equal("(no window shown)", Screen().Trim());

            Do("appcontrol");

            Assert.Contains("Slider", Screen());
        }

        [Fact]
        public void LowersItselfFourSecondsAfterTheLastTouch()
        {
            StartShown("7");
            Do("wait 3000");
            // The tap at 3000 ms restarts the 4000 ms hide timer. So the window is still up 3000
            // ms after the tap and is lowered 1000 ms after that.
            Do("tap #3");
            Do("wait 3000");
            Assert.DoesNotContain("[lowered]", Screen());

            Do("wait 1000");

            Assert.Contains("[lowered]", Screen());
        }

        [Fact]
        public void VolumeKeysMoveLevelSliderAndIcon()
        {
            // Level 4 shows volume_1_33, 5 shows volume_34_66, 12 shows volume_67_100 and 0 shows
            // mute.png. Each key press moves the level by one and writes it to volume.txt.
            Assert.Contains("volume_1_33.png", StartShown("4"));

            Do("key XF86AudioRaiseVolume");

            string screen = Screen();
            Assert.Contains("value=5/15", screen);
            Assert.Contains("volume_34_66.png", screen);
            Assert.Equal("5", MediaLevel());
            Do("key XF86AudioLowerVolume");
            Assert.Equal("4", MediaLevel());
        }

        [Fact]
        public void DraggingTheSliderSetsLevelAndIcon()
        {
            StartShown("7");

            Do("slide Slider 12");

            Assert.Contains("volume_67_100.png", Screen());
            Assert.Equal("12", MediaLevel());
            Do("slide Slider 0");
            Assert.Contains("mute.png", Screen());
        }

        [Fact]
        public void AboveNinetyPercentTheLevelIsHeldAndAWarningAsks()
        {
            StartShown("7");

            Do("slide Slider 15");

            string screen = Screen();
            // 14 of 15 is about 93 percent, so a drag to 15 is held at 13 (about 87 percent). The
            // slider is then disabled, the warning shows, and further raises give error output.
            Assert.Equal("13", MediaLevel());
            Assert.Matches(@"Slider .*\[disabled\] value=13/15", screen);
            Assert.Contains("\"Increase media volume\"", screen);
            Assert.Contains("error", Do("key XF86AudioRaiseVolume") + Do("slide Slider 14"));
        }

        [Fact]
        public void CancelClosesTheWarningAndKeepsTheLimit()
        {
            StartShown("7");
            Do("slide Slider 15");

            Do("tap Cancel");

            Assert.DoesNotContain("Increase media volume", Screen());
            Do("slide Slider 14");
            // Cancel keeps the cap, so the next attempt past 13 is held again and reopens the
            // warning.
            Assert.Equal("13", MediaLevel());
            Assert.Contains("Increase media volume", Screen());
        }

        [Fact]
        public void IncreaseAllowsHigherLevelsFromThenOn()
        {
            StartShown("7");
            Do("slide Slider 15");

            // Increase lifts the cap from then on, so 15 is reached without a warning.
            Do("tap Increase");
            Do("slide Slider 15");

            Assert.Equal("15", MediaLevel());
            Assert.DoesNotContain("Increase media volume", Screen());
        }

        [Fact]
        public void ALevelChangedElsewhereMovesTheSlider()
        {
            StartShown("7");

            Do("volume media 2");
            Assert.Contains("value=2/15", Screen());
            Do("volume media 9");

            Assert.Contains("value=9/15", Screen());
            // Repeating the same outside level changes nothing, and the next different level still
            // moves the slider.
            Do("volume media 9");
            Do("volume media 4");
            Assert.Contains("value=4/15", Screen());
        }

        [Fact]
        public void ATouchOutsideLowersTheOverlayAndRotationMovesIt()
        {
            StartShown("7");
            var panel = Window.Instance.GetDefaultLayer().Children[0];
            int landscapeX = panel.Position2D.X;

            Do("rotate portrait");
            Assert.NotEqual(landscapeX, panel.Position2D.X);
            // In portrait the panel is centred on the 1920 height, and its X differs from the
            // landscape value.
            Assert.Equal((1920 - panel.SizeHeight) / 2, panel.Position2D.Y);

            // A tap on #1, outside the panel, lowers the overlay.
            Do("tap #1");
            Assert.Contains("[lowered]", Screen());
        }
    }
}
