/*
 * Handles a click on a device list item. Any running discovery is stopped first. An unpaired
 * device is then paired; for a paired device, its audio (A2DP) or HID profile is connected or
 * disconnected. Connecting happens at once, but a disconnect from an item click waits behind an
 * alert dialog. In that dialog, the Disconnect button makes the call and the Cancel button only
 * closes it; both close it by popping the default window's navigator. A click made while the
 * device is pairing, unpairing, connecting or disconnecting is only logged.
 */
using System.Text;

using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;
using Tizen.Network.Bluetooth;
using SettingBluetooth.Model;
using System.Runtime.CompilerServices;
using SettingCore;
using static SettingBluetooth.SettingBluetooth;

namespace SettingBluetooth
{
    static class DeviceController
    {
        /// <summary>
        /// Pops the top page of the default window's navigator; when no navigator is returned, the
        /// null-conditional call does nothing.
        /// </summary>
        private static void PopDialog()
        {
            Navigator defaultNavigator = NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow());
            defaultNavigator?.Pop();
        }

        /// <summary>
        /// Builds the disconnect confirmation, with the device name placed into the body's format
        /// string. The caller's disconnectButton, already wired to its disconnect action, goes
        /// after a Cancel button that only pops the dialog.
        /// </summary>
        private static void ShowDialog(BtDevice btDevice, Button disconnectButton)
        {
            Button cancelButton = new Button() { Text = "Cancel" };
            cancelButton.Clicked += (object obj, ClickedEventArgs ev) =>
            {
                Tizen.Log.Info(LogTag, $"Disconnect canceled");
                PopDialog();
            };

            RoundedDialogPage.ShowAlertDialog(
                header: TextResources.Resources.IDS_BT_HEADER_DISCONNECT_DEVICE_ABB,
                body: string.Format(TextResources.Resources.IDS_WMGR_POP_THIS_WILL_END_YOUR_CONNECTION_WITH_PS, btDevice.Name),
                buttons: new View[] {
                    cancelButton,
                    disconnectButton
                }
            );
        }

        /* A2DP */
        static internal void ConnectA2dp(BtDevice device)
        {
            Tizen.Log.Info(LogTag, $"Connect to the remote audio device");
            device.ConnectAudio();
        }

        /// <summary>
        /// With showDialog false, the audio link is dropped at once. Otherwise nothing happens
        /// until the dialog's Disconnect button is pressed; its handler disconnects and then pops
        /// the dialog.
        /// </summary>
        static internal void DisconnectA2dp(BtDevice btDevice, bool showDialog = true)
        {
            if (showDialog)
            {
                Button disconnectButton = new Button() { Text = ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_BT_SK_DISCONNECT") };
                disconnectButton.Clicked += (object obj, ClickedEventArgs ev) =>
                {
                    Tizen.Log.Info(LogTag, $"Disconnect to the remote audio device");
                    btDevice.DisconnectAudio();
                    PopDialog();
                };
                ShowDialog(btDevice, disconnectButton);
            }
            else
            {
                Tizen.Log.Info(LogTag, $"Disconnect to the remote audio device");
                btDevice.DisconnectAudio();
            }
        }

        /* HID */
        static private void ConnectHid(BtDevice device)
        {
            Tizen.Log.Info(LogTag, $"Connect to the remote hid device");
            device.ConnectHid();
        }

        /// <summary>
        /// Same confirmation flow as DisconnectA2dp, but this method has no way to skip the dialog.
        /// </summary>
        static private void DisconnectHid(BtDevice btDevice)
        {
            Button disconnectButton = new Button() { Text = ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_BT_SK_DISCONNECT") };
            disconnectButton.Clicked += (object obj, ClickedEventArgs ev) =>
            {
                Tizen.Log.Info(LogTag, $"Disconnect to the remote hid device");
                btDevice.DisconnectHid();
                PopDialog();
            };
            ShowDialog(btDevice, disconnectButton);

        }


        static internal void DeviceItemClicked(object obj, ClickedEventArgs ev)
        {
            // Expects the sender to be a DefaultLinearItem whose BindingContext is a Device; any
            // other context leaves device null before the log line reads from it.
            DefaultLinearItem item = (DefaultLinearItem)obj;
            Device device = item.BindingContext as Device;
            Tizen.Log.Info(LogTag, $"DeviceItem clicked. Address: {device.Address}, Name: {device.Name}");
            // Discovery is stopped before any pair, connect or disconnect request on this click.
            if (BtModel.IsScanning)
            {
                BtModel.StopDiscovery();
            }

            /* Bonded */
            if (device.BtDevice.IsPaired)
            {
                /* Check connecting/disconnecting state for audio, HID profile */
                if (device.BtDevice.DeviceState == BtDeviceState.Connecting || device.BtDevice.DeviceState == BtDeviceState.Disconnecting)
                {
                    Tizen.Log.Error(LogTag, $"Operation is in progress");
                }
                else
                {
                    // A2DP is checked first, so a device that supports both audio and HID is
                    // handled only through its audio profile.
                    if (device.BtDevice.IsA2dpSupported)
                    {
                        if (device.BtDevice.IsA2dpConnected)
                        {
                            DisconnectA2dp(device.BtDevice);
                        }
                        else
                        {
                            ConnectA2dp(device.BtDevice);
                        }
                    }
                    else if (device.BtDevice.IsHidSupported)
                    {
                        if (device.BtDevice.IsHidConnected)
                        {
                            DisconnectHid(device.BtDevice);
                        }
                        else
                        {
                            ConnectHid(device.BtDevice);
                        }
                    }
                    else
                    {
                        Tizen.Log.Info(LogTag, $"No available profile");
                    }
                }
            }
            else
            {
                // On the unpaired branch, only Pairing and Unpairing block the click; the
                // Connecting and Disconnecting states are checked only for paired devices.
                if (device.BtDevice.DeviceState == BtDeviceState.Pairing || device.BtDevice.DeviceState == BtDeviceState.Unpairing)
                {
                    Tizen.Log.Error(LogTag, $"Operation is in progress");
                }
                else
                {
                    Tizen.Log.Info(LogTag, $"Pair to the remote device");
                    device.BtDevice.Pair();
                }
            }
        }
    }
}
