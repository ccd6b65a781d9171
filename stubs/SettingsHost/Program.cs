// Stand-in for the settings app: instead of the device's settings app with its main menu, it opens
// the one settings part named on the command line. It loads the part's SettingMenuProvider, shows
// the page of its highest-scored menu (title from ProvideTitle, body from OnCreate) on the window's
// navigator, opens the page registered under a path on NavigateTo, and on the back key closes the
// top page (OnDestroy) or, on the last one, exits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SettingCore;
using Tizen.NUI;
using Tizen.NUI.Components;

namespace SettingsHost
{
    public class Program : NUIApplication
    {
        private const string LogTag = "SettingsHost";
        private readonly string part;
        private readonly Dictionary<Page, MenuGadget> gadgets = new Dictionary<Page, MenuGadget>();
        private SettingMenu[] menus;

        /// <summary>The host for one part, named as its project (e.g. "SettingAccessibility").</summary>
        public Program(string part)
        {
            this.part = part;
        }

        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: dotnet run --project stubs/SettingsHost -- <part> [key=value ...], e.g. SettingAccessibility");
                return;
            }
            new Program(args[0]).Run(args.Skip(1).ToArray());
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            Type provider;
            try
            {
                provider = Assembly.Load(part).GetTypes().FirstOrDefault(t => typeof(SettingMenuProvider).IsAssignableFrom(t) && !t.IsAbstract);
            }
            catch (FileNotFoundException)
            {
                provider = null;
            }
            if (provider == null)
            {
                Tizen.Log.Error(LogTag, $"no settings part '{part}' with a MenuProvider");
                Exit();
                return;
            }
            menus = ((SettingMenuProvider)Activator.CreateInstance(provider)).Provide();
            GadgetNavigation.Forward = NavigateTo;
            GadgetNavigation.Back = NavigateBack;
            Window.KeyEvent += (s, e) =>
            {
                if (e.Key.State == Key.StateType.Down && (e.Key.KeyPressedName == "XF86Back" || e.Key.KeyPressedName == "Escape"))
                {
                    NavigateBack();
                }
            };
            Open(menus.OrderByDescending(m => m.Score).First());
        }

        private void NavigateTo(string path)
        {
            var menu = menus.FirstOrDefault(m => m.Path == path);
            if (menu == null)
            {
                Tizen.Log.Error(LogTag, $"no page registered under '{path}'");
                return;
            }
            Open(menu);
        }

        private void Open(SettingMenu menu)
        {
            var gadget = (MenuGadget)Activator.CreateInstance(menu.GadgetType);
            var content = gadget.Create();
            var page = new ContentPage { AppBar = new AppBar { Title = gadget.ProvideTitle() }, Content = content };
            gadgets[page] = gadget;
            Window.GetDefaultNavigator().Push(page);
        }

        /// <summary>Closes the top page; on the last page the app exits.</summary>
        private void NavigateBack()
        {
            var navigator = Window.GetDefaultNavigator();
            if (navigator.PageCount <= 1)
            {
                Exit();
                return;
            }
            var page = navigator.Pop();
            if (gadgets.Remove(page, out var gadget))
            {
                gadget.Destroy();
            }
        }

        protected override void OnTerminate()
        {
            foreach (var gadget in gadgets.Values)
            {
                gadget.Destroy();
            }
            gadgets.Clear();
            GadgetNavigation.Forward = null;
            GadgetNavigation.Back = null;
            base.OnTerminate();
        }
    }
}
