using System.Collections.Generic;
using Tizen;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using SettingBluetooth.Model;
using SettingBluetooth.TextResources;

namespace SettingBluetooth.Controller
{
    /// <summary>
    /// ViewController is a class that is responsible to translate the actual value to visible actions.
    /// </summary>
    internal class ViewController
    {
        private readonly BtMainView view;
        /// <summary>
        /// The listed devices and their items by address, so a device found again is not listed twice.
        /// </summary>
        private readonly Dictionary<string, (Device Device, View Item)> devices = new Dictionary<string, (Device, View)>();

        /// <summary>
        /// Shows the model's present state on the page and follows its changes.
        /// </summary>
        public ViewController(BtMainView view)
        {
            this.view = view;
            ShowEnabled(BtModel.IsEnabled);
            ShowScanning(BtModel.IsScanning);
            BtModel.OperationStateChanged += OperationStateChanged;
            BtModel.DeviceChanged += DeviceChanged;
        }

        private void OperationStateChanged(object obj, BtOperationStateChangedEventArgs ev)
        {
            Log.Debug(Program.LogTag, "OperationStateChanged: " + ev.OperationState);
            switch (ev.OperationState)
            {
                case BtOperationState.Activated:
                    ShowEnabled(true);
                    break;
                case BtOperationState.Deactivated:
                    ShowEnabled(false);
                    foreach (var entry in devices.Values)
                    {
                        entry.Item.Unparent();
                    }
                    devices.Clear();
                    break;
                case BtOperationState.Searching:
                    ShowScanning(true);
                    break;
                case BtOperationState.Searched:
                    ShowScanning(false);
                    break;
            }
        }

        /// <summary>
        /// A found device is listed under Paired or Available; a listed device that changed moves
        /// to the list its pairing names and shows its connection.
        /// </summary>
        private void DeviceChanged(object obj, BtDeviceChangedEventArgs ev)
        {
            BtDevice btDevice = ev.btDevice;
            if (!devices.TryGetValue(btDevice.Address, out var entry))
            {
                var device = new Device(btDevice);
                entry = (device, view.CreateDeviceItem(device));
                devices[btDevice.Address] = entry;
            }
            else if (entry.Device.BtDevice == btDevice)
            {
                entry.Device.Connected = btDevice.IsA2dpConnected || btDevice.IsHidConnected;
                entry.Device.Registered = btDevice.IsPaired;
            }
            (entry.Device.Registered ? view.PairedList : view.AvailableList).Add(entry.Item);
        }

        private void ShowEnabled(bool enabled)
        {
            view.OnOffSwitch.IsSelected = enabled;
            view.ScanButton.IsEnabled = enabled;
        }

        private void ShowScanning(bool scanning)
        {
            view.ScanButton.Text = scanning ? Resources.IDS_BT_SK_STOP : Resources.IDS_BT_SK_SCAN;
            if (scanning)
            {
                view.ScanningNotice.Show();
            }
            else
            {
                view.ScanningNotice.Hide();
            }
        }
    }
}
