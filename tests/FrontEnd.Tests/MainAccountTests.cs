/*
 * Starts the account settings widget program with its widget mapped to its id, as its Main does,
 * and checks the page. It tests the page's texts, the back button that asks the host to close the
 * widget, the layout after a resize, and the keys that end the program.
 */
using System;
using System.Collections.Generic;
using Tizen;
using Tizen.NUI.BaseComponents;
using Xunit;

namespace FrontEnd.Tests
{
    public class MainAccountTests : HostTest
    {
        /// <summary>Starts the widget program with the widget its Main registers.</summary>
        private static void StartWidget()
        {
            // The id given here is the one that appears in the content info the back button sends.
            var widgets = new Dictionary<Type, string> { [typeof(MainAccount.SettingWidgetAccount)] = "account@org.tizen.cssetting-account" };
            Start(new MainAccount.Program(widgets));
        }

        [Fact]
        public void ShowsTheAccountsPageWithItsMessage()
        {
            StartWidget();

            string screen = Screen();

            Assert.Contains("TextLabel \"Accounts\"", screen);
            Assert.Contains("TextLabel \"Account provider not available\"", screen);
            Assert.Contains("Button image=", screen);
            Assert.DoesNotContain("(missing)", screen);
        }

        [Fact]
        public void BackButtonAsksTheHostToCloseTheWidget()
        {
            StartWidget();

            string output = Do("tap Button");

            Assert.Contains("content info account@org.tizen.cssetting-account WIDGET_ACTION=POP", output);
            Assert.DoesNotContain("Accounts", Screen());
        }

        [Fact]
        public void ResizeLaysThePageOutAgain()
        {
            StartWidget();
            // Both width checks fit the page width minus 175: a page 800 wide gives 625.
            Assert.Equal(1745, ((View)HostLoop.Find("Accounts")).WidthSpecification);

            Do("resize 800 600");

            var page = (View)HostLoop.Find("ContentPage");
            Assert.Equal(800, page.Size2D.Width);
            Assert.Equal(600, page.Size2D.Height);
            Assert.Equal(625, ((View)HostLoop.Find("Accounts")).WidthSpecification);
        }

        [Fact]
        public void BackAndEscapeKeysExit()
        {
            StartWidget();
            Do("key Menu");
            Assert.False(HostLoop.Exited);

            Do("key XF86Back");

            Assert.True(HostLoop.Exited);
            // Stops the exited program before starting it again, so the Escape key is tested on a
            // fresh start.
            HostLoop.Stop();
            StartWidget();
            Do("key Escape");
            Assert.True(HostLoop.Exited);
        }
    }
}
