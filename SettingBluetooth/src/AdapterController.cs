/*
 * Turns user actions on the Bluetooth on/off switch and the scan button into calls on BtModel.
 * Each handler first compares the request with the model's current enabled or scanning state. A
 * call is made only when that state would actually change. AutoStart starts discovery directly,
 * without checking the state.
 */
using System.Diagnostics;

using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;
using Tizen.Network.Bluetooth;
using SettingBluetooth.Model;
using static SettingBluetooth.SettingBluetooth;

namespace SettingBluetooth
{
    static class AdapterController
    {
        /* View.OnOffSwitch.SelectedChanged */
        static internal void OnOffSwitchSelectedChanged(object obj, SelectedChangedEventArgs ev)
        {
            Tizen.Log.Debug(LogTag, $"OnOffSwitchSelectedChanged. IsSelected: {ev.IsSelected}, isEnabled: {BtModel.IsEnabled}");
            // Enable or Disable is called only when the switch's new value differs from
            // BtModel.IsEnabled.
            if (ev.IsSelected && !BtModel.IsEnabled)
            {
                Tizen.Log.Info(LogTag, $"Enable BT");
                BtModel.Enable();
            }
            else if (!ev.IsSelected && BtModel.IsEnabled)
            {
                Tizen.Log.Info(LogTag, $"Disable BT");
                BtModel.Disable();
            }
            else
            {
                // Reached when the switch already agrees with the adapter, for example selected
                // while BtModel.IsEnabled is true; no model call is made.
                Tizen.Log.Error(LogTag, "Invalid state");
            }
        }

        /* View.ScanButton.Clicked */
        static internal void ScanButtonClicked(object obj, ClickedEventArgs ev)
        {
            Tizen.Log.Debug(LogTag, $"OnOffSwitchSelectedChanged. IsScanning: {BtModel.IsScanning}");
            // The button toggles: while scanning it stops discovery, otherwise it starts it.
            if (BtModel.IsScanning)
            {
                Tizen.Log.Info(LogTag, $"Stop discovery");
                BtModel.StopDiscovery();
            }
            else
            {
                Tizen.Log.Info(LogTag, $"Start discovery");
                BtModel.StartDiscovery();
            }
        }

        /// <summary>
        /// Unlike ScanButtonClicked, this calls StartDiscovery without reading IsScanning first.
        /// </summary>
        internal static void AutoStart()
        {
            Tizen.Log.Info(LogTag, $"Start discovery");
            BtModel.StartDiscovery();
        }
    }
}
