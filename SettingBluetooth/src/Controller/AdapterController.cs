using Tizen.NUI.Components;
using Tizen.NUI.BaseComponents;
using SettingBluetooth.Model;
using Tizen;

namespace SettingBluetooth.Controller
{
    /// <summary>
    /// AdapterController class is the class which is responsible to implement the callback for ScanButtonClicked and OnOffSwitchEvent.
    /// </summary>
    internal static class AdapterController
    {
        /// <summary>
        /// OnOffSwitchSelectedChanged is the callback which is called when the on/off switch changes its position.
        /// It enables Bluetooth when the switch is selected and Bluetooth is disabled, and disables it when the switch
        /// is deselected and Bluetooth is enabled. Any other combination is logged as an invalid state.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="ev"></param>
        internal static void OnOffSwitchSelectedChanged(object obj, Tizen.NUI.Components.SelectedChangedEventArgs ev)
        {
            Log.Debug(Program.LogTag, "OnOffSwitchSelectedChanged. IsSelected: " + ev.IsSelected + ", isEnabled: " + BtModel.IsEnabled);
            // Acts only when the switch and the adapter disagree. If they already match, for
            // example selected while already enabled, nothing is called and an error is logged.
            if (ev.IsSelected && !BtModel.IsEnabled)
            {
                Log.Info(Program.LogTag, "Enable BT");
                // The switch is not reverted if enabling fails. Activating is raised right after
                // the request, and Activated arrives later from the adapter.
                BtModel.Enable();
            }
            else if (!ev.IsSelected && BtModel.IsEnabled)
            {
                Log.Info(Program.LogTag, "Disable BT");
                BtModel.Disable();
            }
            else
            {
                Log.Error(Program.LogTag, "Invalid state");
            }
        }

        /// <summary>
        /// ScanButtonClicked is the callback which is called when the scan button is clicked.
        /// It stops the device discovery if a scan is running, otherwise it starts one.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="ev"></param>
        internal static void ScanButtonClicked(object obj, Tizen.NUI.Components.ClickedEventArgs ev)
        {
            Log.Debug(Program.LogTag, "OnOffSwitchSelectedChanged. IsScanning: " + BtModel.IsScanning);
            // IsScanning is the model's own flag, not an adapter query. It follows the last start
            // or stop call, or a discovery that finished.
            if (BtModel.IsScanning)
            {
                Log.Info(Program.LogTag, "Stop discovery");
                BtModel.StopDiscovery();
            }
            else
            {
                Log.Info(Program.LogTag, "Start discovery");
                BtModel.StartDiscovery();
            }
        }
    }
}
