/*
 * Starts the Bluetooth setting widget application and closes it when the back or Escape key is
 * pressed.
 */
using System;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingBluetooth
{
    public class Program : NUIWidgetApplication
    {
        public Program(System.Collections.Generic.Dictionary<Type, string> widgetSet) : base(widgetSet)
        { }

        protected override void OnCreate()
        {
            base.OnCreate();
            Window.KeyEvent += OnKeyEvent;
        }

        public void OnKeyEvent(object sender, Window.KeyEventArgs e)
        {
            // Only the key-down event counts, so one press calls Exit once rather than again on
            // release.
            if (e.Key.State == Key.StateType.Down && (e.Key.KeyPressedName == "XF86Back" || e.Key.KeyPressedName == "Escape"))
            {
                Exit();
            }
        }

        /// <summary>
        /// Tag passed to every Log call across the app, so its messages can be filtered together.
        /// </summary>
        public static readonly string LogTag = "SettingBluetooth";

        static void Main(string[] args)
        {
            var widgetSet = new System.Collections.Generic.Dictionary<Type, string>();
            // Maps the widget showing BtMainView to this widget id; the widget framework creates the instances.
            widgetSet.Add(typeof(BtWidget), "bluetooth@org.tizen.cssetting-bluetooth");
            Program app = new Program(widgetSet);
            // Runs the application with the registered widget set until Exit is called.
            app.Run(args);
        }
    }
}
