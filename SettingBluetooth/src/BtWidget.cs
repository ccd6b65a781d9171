using Tizen.Applications;
using Tizen.NUI;

namespace SettingBluetooth
{
    /// <summary>
    /// The Bluetooth widget: the widget framework creates it and it shows the Bluetooth page in
    /// the widget's window.
    /// </summary>
    internal class BtWidget : Widget
    {
        protected override void OnCreate(string contentInfo, Window window)
        {
            // The disconnect dialog takes its button text from the settings page's resources.
            ResourceManager.TextResourceManager = new SettingBluetooth();
            window.Add(new BtMainView());
        }
    }
}
