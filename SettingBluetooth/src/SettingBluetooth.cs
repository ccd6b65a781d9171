using SettingBluetooth.Model;
using SettingCore;
using Tizen.NUI.BaseComponents;

namespace SettingBluetooth
{
    /// <summary>
    /// Holds the live page, whose gadget resources give the disconnect dialog its button text; it
    /// must be set before a dialog is shown.
    /// </summary>
    class ResourceManager
    {
        public static SettingBluetooth TextResourceManager;
    }

    /// <summary>
    /// The Bluetooth settings page: the on/off switch, scanning and the device lists.
    /// </summary>
    public class SettingBluetooth : MenuGadget
    {
        public static readonly string LogTag = "SettingBluetooth";

        public override string ProvideTitle() => NUIGadgetResourceManager.GetString("IDS_BT_BODY_BLUETOOTH");

        /// <summary>
        /// Returns the Bluetooth page and, when Bluetooth is on, starts looking for devices.
        /// </summary>
        protected override View OnCreate()
        {
            base.OnCreate();
            ResourceManager.TextResourceManager = this;
            var view = new BtMainView();
            if (BtModel.IsEnabled)
            {
                AdapterController.AutoStart();
            }
            return view;
        }
    }
}
