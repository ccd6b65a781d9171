/*
 * Wraps a Tizen BluetoothDevice as the settings app's device entry, taking a snapshot at
 * construction of its address, name, pairing flag, RSSI, service mask, audio and HID support and
 * connection, and an icon picked from its class of device. Pair, Unpair and the connect and
 * disconnect methods each attach a handler to the platform event, start the asynchronous request,
 * set a transitional state and notify BtModel. Each handler then sets the final state, notifies
 * BtModel again and detaches itself. The requests and the handlers all write the one shared
 * mDeviceState. A successful bond goes straight on to an audio connection, or else to a HID
 * connection.
 */
using System;
using System.Linq;
using Tizen;
using Tizen.Network.Bluetooth;
using SettingBluetooth.Model;

namespace SettingBluetooth
{
    /// <summary>
    /// One entry per remote device. Most fields are fixed at construction; only the pairing flag,
    /// the state and the two connection flags change afterwards.
    /// </summary>
    internal class BtDevice
    {
        private string mAddress;
        private string mName;
        private bool mIsPaired;
        /// <summary>
        /// Starts as the caller's value. The request methods and event handlers below move it
        /// through Pairing, Paired, Unpairing, Unpaired, Connecting, Disconnecting, Connected and
        /// Idle.
        /// </summary>
        private BtDeviceState mDeviceState;
        /// <summary>
        /// Every bond, profile and alias request goes through this platform object, and the bond
        /// handlers are attached to its events.
        /// </summary>
        private BluetoothDevice mBluetoothDevice;
        private BtDeviceIcon mDeviceIcon;
        /// <summary>
        /// Stays null, and the mask stays None, when the device reports no services at
        /// construction.
        /// </summary>
        private string[] mServiceUuids = null;
        private BluetoothServiceClassType mServiceMask = BluetoothServiceClassType.None;
        private int mRssi = 0;
        private bool mIsA2dpSupported = false;
        /// <summary>
        /// Fetched again by every audio connect or disconnect. The audio handler detaches from
        /// whichever instance the latest call stored.
        /// </summary>
        private BluetoothAudio mBluetoothAudio = null;
        private bool mIsA2dpConnected = false;
        private bool mIsHidSupported = false;
        /// <summary>
        /// Fetched again by every HID connect or disconnect, and used the same way by the HID
        /// handler.
        /// </summary>
        private BluetoothHid mBluetoothHid = null;
        private bool mIsHidConnected = false;

        /// <summary>
        /// The state comes from the caller and is not worked out from the device. Support and
        /// connection flags are read once here and are not refreshed from the device later.
        /// </summary>
        internal BtDevice(BluetoothDevice device, BtDeviceState state)
        {
            mAddress = device.Address;
            mName = device.Name;
            mIsPaired = device.IsPaired;
            mDeviceState = state;
            mBluetoothDevice = device;
            mRssi = device.Rssi;

            // With a service count of zero, the mask stays None and both support flags and both
            // connection flags stay false.
            if (device.ServiceCount > 0)
            {
                mServiceUuids = new string[device.ServiceCount];
                mServiceUuids = device.ServiceUuidList.ToArray();
                mServiceMask = device.GetMaskFromUuid(mServiceUuids);

                // Check whether A2DP (Advanced Audio Distribution Profile) is supported.
                if ((mServiceMask & BluetoothServiceClassType.A2dp) == BluetoothServiceClassType.A2dp || (mServiceMask & BluetoothServiceClassType.Hsp) == BluetoothServiceClassType.Hsp)
                {
                    Log.Info(SettingBluetooth.LogTag, "A2dp supported");
                    mIsA2dpSupported = true;
                    // If this device is currently connected with A2dp.
                    if (((device.IsProfileConnected(BluetoothProfileType.A2dp) || device.IsProfileConnected(BluetoothProfileType.AvrcpTarget))) || device.IsProfileConnected(BluetoothProfileType.Hsp))
                    {
                        Log.Info(SettingBluetooth.LogTag, "A2dp connected");
                        mIsA2dpConnected = true;
                    }
                }

                // Check whether Hid is supported.
                if ((mServiceMask & BluetoothServiceClassType.Hid) == BluetoothServiceClassType.Hid)
                {
                    Log.Info(SettingBluetooth.LogTag, "Hid supported");
                    mIsHidSupported = true;
                    // If this device is currently connected with Hid.
                    if (device.IsProfileConnected(BluetoothProfileType.Hid))
                    {
                        Log.Info(SettingBluetooth.LogTag, "Hid connected");
                        mIsHidConnected = true;
                    }
                }
            }

            // Picks the icon from the major class and, for some major classes, the minor class. An
            // AudioVideo device with the loudspeaker minor class gets Display, and any other
            // AudioVideo minor class apart from headphones gets Headset. An Imaging device that is
            // neither printer nor camera also gets Display. A Peripheral with an unlisted minor
            // class gets Mouse. A Wearable that is not a wristwatch gets Unknown.
            switch (device.Class.MajorDeviceClassType)
            {
                case BluetoothMajorDeviceClassType.Computer:
                    mDeviceIcon = BtDeviceIcon.Computer;
                    break;
                case BluetoothMajorDeviceClassType.Phone:
                    mDeviceIcon = BtDeviceIcon.Phone;
                    break;
                case BluetoothMajorDeviceClassType.AudioVideo:
                    if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.AudioVideoHeadphones)
                    {
                        mDeviceIcon = BtDeviceIcon.Headphone;
                    }
                    else if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.AudioVideoVideoDisplayLoudspeaker)
                    {
                        mDeviceIcon = BtDeviceIcon.Display;
                    }
                    else
                    {
                        mDeviceIcon = BtDeviceIcon.Headset;
                    }
                    break;
                case BluetoothMajorDeviceClassType.LanNetworkAccessPoint:
                    mDeviceIcon = BtDeviceIcon.Network;
                    break;
                case BluetoothMajorDeviceClassType.Imaging:
                    if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.ImagingPrinter)
                    {
                        mDeviceIcon = BtDeviceIcon.Printer;
                    }
                    else if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.ImagingCamera)
                    {
                        mDeviceIcon = BtDeviceIcon.Camera;
                    }
                    else
                    {
                        mDeviceIcon = BtDeviceIcon.Display;
                    }
                    break;
                case BluetoothMajorDeviceClassType.Peripheral:
                    if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.PeripheralKeyboard)
                    {
                        mDeviceIcon = BtDeviceIcon.Keyboard;
                    }
                    else if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.PeripheralPointingDevice)
                    {
                        mDeviceIcon = BtDeviceIcon.Mouse;
                    }
                    else if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.PeripheralGamePad)
                    {
                        mDeviceIcon = BtDeviceIcon.Gaming;
                    }
                    else
                    {
                        mDeviceIcon = BtDeviceIcon.Mouse;
                    }
                    break;
                case BluetoothMajorDeviceClassType.Health:
                    mDeviceIcon = BtDeviceIcon.Health;
                    break;
                case BluetoothMajorDeviceClassType.Wearable:
                    if (device.Class.MinorDeviceClassType == BluetoothMinorDeviceClassType.WearableWristWatch)
                    {
                        mDeviceIcon = BtDeviceIcon.Watch;
                    }
                    else
                    {
                        mDeviceIcon = BtDeviceIcon.Unknown;
                    }
                    break;
                default:
                    mDeviceIcon = BtDeviceIcon.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Address, Name, ServiceMask, DeviceIcon, Rssi and both support flags keep their
        /// construction values, because no method here writes them again.
        /// </summary>
        internal string Address
        {
            get { return mAddress; }
        }

        internal string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Set to true by a successful bond and to false by a successful bond removal.
        /// </summary>
        internal bool IsPaired
        {
            get { return mIsPaired; }
        }

        internal BtDeviceState DeviceState
        {
            get { return mDeviceState; }
        }

        internal BluetoothServiceClassType ServiceMask
        {
            get { return mServiceMask; }
        }

        internal BtDeviceIcon DeviceIcon
        {
            get { return mDeviceIcon; }
        }

        internal bool IsA2dpSupported
        {
            get { return mIsA2dpSupported; }
        }

        /// <summary>
        /// Updated by the audio handler from each successful connection-state event.
        /// </summary>
        internal bool IsA2dpConnected
        {
            get { return mIsA2dpConnected; }
        }

        internal bool IsHidSupported
        {
            get { return mIsHidSupported; }
        }

        /// <summary>
        /// Updated by the HID handler from each successful connection-state event.
        /// </summary>
        internal bool IsHidConnected
        {
            get { return mIsHidConnected; }
        }

        internal int Rssi
        {
            get { return mRssi; }
        }

        /// <summary>
        /// Success is judged by the device's IsPaired flag in the event, not by the result code. On
        /// success the state becomes Paired and BtModel hears about the device change. Then the
        /// Connecting operation state is reported, before the support flags are checked. Audio is
        /// tried first, so a device that supports both audio and HID gets only ConnectAudio, which
        /// sets its own Connecting state. On failure the state falls back to Idle.
        /// </summary>
        private void BluetoothDeviceBondCreated(object obj, BondCreatedEventArgs ev)
        {
            Log.Info(SettingBluetooth.LogTag, "BluetoothDeviceBondCreated. Address: " + ev.Device.Address + ", IsPaired: " + ev.Device.IsPaired);
            if (ev.Device.IsPaired)
            {
                mIsPaired = true;
                mDeviceState = BtDeviceState.Paired;
                BtModel.NotifyDeviceChanged(this);
                BtModel.NotifyOperationStateChanged(BtOperationState.Connecting);
                if (mIsA2dpSupported)
                {
                    Log.Info(SettingBluetooth.LogTag, "Automatically connect to the remote audio device after pairing");
                    ConnectAudio();
                }
                else if (mIsHidSupported)
                {
                    Log.Info(SettingBluetooth.LogTag, "Automatically connect to the remote hid device after pairing");
                    ConnectHid();
                }
            }
            else
            {
                Log.Error(SettingBluetooth.LogTag, "CreateBond failed. result: " + ev.Result);
                mDeviceState = BtDeviceState.Idle;
                BtModel.NotifyDeviceChanged(this);
            }

            // Detaching here makes the handler run once for each Pair call. The next Pair attaches
            // it again.
            mBluetoothDevice.BondCreated -= BluetoothDeviceBondCreated;
        }

        /// <summary>
        /// The handler is attached before CreateBond so the result cannot be missed. The state
        /// moves to Pairing only if CreateBond returns. If it throws, the handler is detached and
        /// the state and the notifications are left unchanged.
        /// </summary>
        internal void Pair()
        {
            try
            {
                mBluetoothDevice.BondCreated += BluetoothDeviceBondCreated;
                mBluetoothDevice.CreateBond();
                mDeviceState = BtDeviceState.Pairing;
                BtModel.NotifyDeviceChanged(this);
                BtModel.NotifyOperationStateChanged(BtOperationState.Pairing);
            }
            catch (Exception e)
            {
                Log.Error(SettingBluetooth.LogTag, "Pair failed: " + e.ToString());
                mBluetoothDevice.BondCreated -= BluetoothDeviceBondCreated;
            }
        }

        /// <summary>
        /// Only a BluetoothError.None result counts as success, which sets Unpaired and clears the
        /// pairing flag. Any other result sets Idle and leaves mIsPaired as it was.
        /// </summary>
        private void BluetoothDeviceBondDestroyed(object obj, BondDestroyedEventArgs ev)
        {
            Log.Info(SettingBluetooth.LogTag, "BluetoothDeviceBondDestroyed. Address: " + ev.DeviceAddress + ", Result: " + ev.Result);
            if (ev.Result == BluetoothError.None)
            {
                mIsPaired = false;
                mDeviceState = BtDeviceState.Unpaired;
                BtModel.NotifyDeviceChanged(this);
            }
            else
            {
                Log.Error(SettingBluetooth.LogTag, "DestroyBond failed. result: " + ev.Result);
                mDeviceState = BtDeviceState.Idle;
                BtModel.NotifyDeviceChanged(this);
            }

            mBluetoothDevice.BondDestroyed -= BluetoothDeviceBondDestroyed;
        }

        /// <summary>
        /// Uses the same order as Pair: the handler is attached before DestroyBond is called. The
        /// Unpairing state is set only if DestroyBond returns. The operation state reported to
        /// BtModel is Pairing, the same value Pair uses.
        /// </summary>
        internal void Unpair()
        {
            try
            {
                mBluetoothDevice.BondDestroyed += BluetoothDeviceBondDestroyed;
                mBluetoothDevice.DestroyBond();
                mDeviceState = BtDeviceState.Unpairing;
                BtModel.NotifyDeviceChanged(this);
                BtModel.NotifyOperationStateChanged(BtOperationState.Pairing);
            }
            catch (Exception e)
            {
                // When DestroyBond throws, the state assignment and both notifications are
                // skipped, so the device keeps its earlier state.
                Log.Error(SettingBluetooth.LogTag, "Unpair failed: " + e.ToString());
            }
        }

        /// <summary>
        /// A zero result is taken as success. The connection flag is then copied from the event and
        /// the state becomes Connected or Paired. On failure, the word in the log comes from the
        /// transitional state set by the request: Connecting gives Connect, and any other state
        /// gives Disconnect. The state then drops to Idle.
        /// </summary>
        private void AudioConnectionStateChanged(object obj, AudioConnectionStateChangedEventArgs ev)
        {
            if (ev.Result == 0)
            {
                Log.Info(SettingBluetooth.LogTag, "AudioConnectionStateChanged. IsConnected: " + ev.IsConnected);
                mIsA2dpConnected = ev.IsConnected;

                if (mIsA2dpConnected)
                {
                    mDeviceState = BtDeviceState.Connected;
                }
                else
                {
                    mDeviceState = BtDeviceState.Paired;
                }
                BtModel.NotifyDeviceChanged(this);
            }
            else
            {
                Log.Error(SettingBluetooth.LogTag, (mDeviceState == BtDeviceState.Connecting ? "Connect" : "Disconnect") + "failed. result: " + ev.Result);
                mDeviceState = BtDeviceState.Idle;
                BtModel.NotifyDeviceChanged(this);
            }

            // Detaches from the profile object stored by the latest audio request, so each request
            // gets one callback.
            mBluetoothAudio.AudioConnectionStateChanged -= AudioConnectionStateChanged;
        }

        /// <summary>
        /// The support check uses the flag set at construction. The request always asks for A2DP,
        /// whether support came from A2DP or HSP. Unlike the HID requests, this one also reports
        /// the Connecting operation state to BtModel.
        /// </summary>
        internal void ConnectAudio()
        {
            if (!mIsA2dpSupported)
            {
                Log.Error(SettingBluetooth.LogTag, "This device does not support A2dp profile");
                return;
            }

            try
            {
                mBluetoothAudio = mBluetoothDevice.GetProfile<BluetoothAudio>();
                mBluetoothAudio.AudioConnectionStateChanged += AudioConnectionStateChanged;
                mBluetoothAudio.Connect(BluetoothAudioProfileType.A2dp);
                mDeviceState = BtDeviceState.Connecting;
                BtModel.NotifyDeviceChanged(this);
                BtModel.NotifyOperationStateChanged(BtOperationState.Connecting);
            }
            catch (Exception s)
            {
                // If GetProfile or Connect throws, the state and the notifications are left
                // unchanged. The error is only logged.
                Log.Error(SettingBluetooth.LogTag, "ConnectAudio failed: " + s.ToString());
            }
        }

        /// <summary>
        /// Works like ConnectAudio but sets Disconnecting and sends only a device-change
        /// notification, with no operation state.
        /// </summary>
        internal void DisconnectAudio()
        {
            if (!mIsA2dpSupported)
            {
                Log.Error(SettingBluetooth.LogTag, "This device does not support A2dp profile");
                return;
            }

            try
            {
                mBluetoothAudio = mBluetoothDevice.GetProfile<BluetoothAudio>();
                mBluetoothAudio.AudioConnectionStateChanged += AudioConnectionStateChanged;
                mBluetoothAudio.Disconnect(BluetoothAudioProfileType.A2dp);
                mDeviceState = BtDeviceState.Disconnecting;
                BtModel.NotifyDeviceChanged(this);
            }
            catch (Exception s)
            {
                Log.Error(SettingBluetooth.LogTag, "DisconnectAudio failed: " + s.ToString());
            }
        }

        /// <summary>
        /// Works like the audio handler, with the same zero-result success test and Idle fallback,
        /// but updates the HID connection flag.
        /// </summary>
        private void HidConnectionStateChanged(object obj, HidConnectionStateChangedEventArgs ev)
        {
            if (ev.Result == 0)
            {
                Log.Info(SettingBluetooth.LogTag, "HidConnectionStateChanged. IsConnected: " + ev.IsConnected);
                mIsHidConnected = ev.IsConnected;

                if (mIsHidConnected)
                {
                    mDeviceState = BtDeviceState.Connected;
                }
                else
                {
                    mDeviceState = BtDeviceState.Paired;
                }
                BtModel.NotifyDeviceChanged(this);
            }
            else
            {
                Log.Error(SettingBluetooth.LogTag, (mDeviceState == BtDeviceState.Connecting ? "Connect" : "Disconnect") + "failed. result: " + ev.Result);
                mDeviceState = BtDeviceState.Idle;
                BtModel.NotifyDeviceChanged(this);
            }

            mBluetoothHid.HidConnectionStateChanged -= HidConnectionStateChanged;
        }

        /// <summary>
        /// Reached on its own or from the bond handler when audio is not supported. Only a
        /// device-change notification is sent here, not an operation-state one.
        /// </summary>
        internal void ConnectHid()
        {
            if (!mIsHidSupported)
            {
                Log.Error(SettingBluetooth.LogTag, "This device does not support Hid profile");
                return;
            }

            try
            {
                mBluetoothHid = mBluetoothDevice.GetProfile<BluetoothHid>();
                mBluetoothHid.HidConnectionStateChanged += HidConnectionStateChanged;
                mBluetoothHid.Connect();
                mDeviceState = BtDeviceState.Connecting;
                BtModel.NotifyDeviceChanged(this);
            }
            catch (Exception s)
            {
                Log.Error(SettingBluetooth.LogTag, "ConnectHid failed: " + s.ToString());
            }
        }

        /// <summary>
        /// Sets Disconnecting once Disconnect returns. The HID handler then settles the state as
        /// Paired on success or Idle on failure.
        /// </summary>
        internal void DisconnectHid()
        {
            if (!mIsHidSupported)
            {
                Log.Error(SettingBluetooth.LogTag, "This device does not support Hid profile");
                return;
            }

            try
            {
                mBluetoothHid = mBluetoothDevice.GetProfile<BluetoothHid>();
                mBluetoothHid.HidConnectionStateChanged += HidConnectionStateChanged;
                mBluetoothHid.Disconnect();
                mDeviceState = BtDeviceState.Disconnecting;
                BtModel.NotifyDeviceChanged(this);
            }
            catch (Exception s)
            {
                Log.Error(SettingBluetooth.LogTag, "DisconnectHid failed: " + s.ToString());
            }
        }

        /// <summary>
        /// The alias is set only when the platform device reports itself as paired or connected; in
        /// any other case nothing happens and nothing is logged. mName is not changed, so Name
        /// keeps returning the name from construction.
        /// </summary>
        internal void RenameRemoteBtDevice(string deviceName)
        {
            try
            {
                if (mBluetoothDevice.IsPaired || mBluetoothDevice.IsConnected)
                {
                    mBluetoothDevice.SetAlias(deviceName);
                }
            }
            catch (Exception s)
            {
                // Failures from SetAlias are written at debug level and are not passed on to the
                // caller.
                Log.Debug(SettingBluetooth.LogTag, "Exception : " + s.Message);
            }
        }
    }
}
