/*
 * Starts a NUI widget application that registers one widget type, SettingWidgetAccount, under a
 * single id string. It exits when its window reports a back or Escape key press.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;


namespace MainAccount
{
    public class Program : NUIWidgetApplication
    {
        public static readonly string ItemContentNameIcon = "ItemIcon";
        public static readonly string ItemContentNameTitle = "ItemTitle";
        public static readonly string ItemContentNameDescription = "ItemDescription";

        public Program(Dictionary<Type, string> widgetSet) : base(widgetSet) {}

        protected override void OnCreate()
        {
            base.OnCreate();
            // Attached after base.OnCreate, so key presses on the application window reach the
            // exit check for the app's lifetime.
            Window.KeyEvent += OnKeyEvent;
        }

        public void OnKeyEvent(object sender, Tizen.NUI.Window.KeyEventArgs e)
        {
            // Only the key-down phase counts, so one press triggers a single exit rather than
            // firing on both down and up; XF86Back is the device back key and Escape covers
            // keyboards.
            if (e.Key.State == Key.StateType.Down && (e.Key.KeyPressedName == "XF86Back" || e.Key.KeyPressedName == "Escape"))
            {
                Exit();
            }
        }

        static void Main(string[] args)
        {
            Dictionary<Type, string> WidgetList = new Dictionary<Type, string>();
            // The framework uses this type-to-id map to create SettingWidgetAccount instances when
            // the host asks for that id.
            WidgetList.Add(typeof(SettingWidgetAccount), "account@org.tizen.cssetting-account");

            var app = new Program(WidgetList);
            app.Run(args);
        }
    }
}
