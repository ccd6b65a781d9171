using System;
using MusicPlayer.Common;
using MusicPlayer.Core;
using MusicPlayer.TextResources;
using MusicPlayer.Views;
using Tizen.NUI;

namespace MusicPlayer
{
    /// <summary>
    /// The music player: the library of the media database's audio and the player.
    /// </summary>
    class Program : NUIApplication
    {
        private MainView mainView;

        public Program() : base(ThemeOptions.PlatformThemeEnabled)
        {
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // Texts are looked up from the first view on, and player events are handed to this
            // thread.
            MultilingualResourceManager = Strings.ResourceManager;
            ThemeManager.ApplyTheme(new Theme(Resources.GetResourcePath() + "themes/theme.xaml"));
            NUISynchronizationContext.Initialize();
            mainView = new MainView();
            Window.Instance.Add(mainView);
        }

        protected override void OnTerminate()
        {
            PlayerController.Instance.Stop();
            mainView?.Dispose();
            mainView = null;
            base.OnTerminate();
        }

        [STAThread]
        static void Main(string[] args)
        {
            new Program().Run(args);
        }
    }
}
