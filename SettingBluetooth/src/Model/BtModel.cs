/*
 * Wraps the platform Bluetooth adapter for the rest of the app. BtModel is a static facade whose
 * members all forward to the one BtModelImpl instance, so controllers need no reference to it.
 * Requests such as Enable or StartDiscovery call the adapter and at once raise a transitional
 * OperationStateChanged (Activating, Searching). The adapter's own StateChanged and
 * DiscoveryStateChanged events later raise the settled states, and DeviceChanged for each found
 * device. All handlers receive a null sender, and IsScanning reads a flag kept here rather than
 * the adapter.
 */
using System;
using Tizen;
using Tizen.Network.Bluetooth;

namespace SettingBluetooth.Model
{
    public enum BtOperationState
    {
        Deactivated,
        Deactivating,
        Activated,
        Activating,
        Searching,
        Searched,
        Pairing,
        Connecting,
    }

    /// <summary>
    /// Carries one operation state to OperationStateChanged handlers; ViewController reacts to
    /// Activated, Deactivated, Searching and Searched and ignores the rest.
    /// </summary>
    internal class BtOperationStateChangedEventArgs : EventArgs
    {
        internal BtOperationState OperationState;
        internal BtOperationStateChangedEventArgs(BtOperationState state)
        {
            OperationState = state;
        }
    }

    internal class BtDeviceChangedEventArgs : EventArgs
    {
        internal global::SettingBluetooth.BtDevice btDevice;
        internal BtDeviceChangedEventArgs(global::SettingBluetooth.BtDevice device)
        {
            btDevice = device;
        }
    }

    internal static class BtModel
    {
        internal static bool IsEnabled
        {
            get { return BtModelImpl.Instance.IsEnabled; }
        }

        internal static bool IsScanning
        {
            get { return BtModelImpl.Instance.IsScanning; }
        }

        internal static void Enable()
        {
            BtModelImpl.Instance.Enable();
        }

        internal static void Disable()
        {
            BtModelImpl.Instance.Disable();
        }

        internal static void StartDiscovery()
        {
            BtModelImpl.Instance.StartDiscovery();
        }

        internal static void StopDiscovery()
        {
            BtModelImpl.Instance.StopDiscovery();
        }

        /// <summary>
        /// Lets other code report a device whose own state changed, reaching the same DeviceChanged
        /// handlers as a discovered device.
        /// </summary>
        internal static void NotifyDeviceChanged(global::SettingBluetooth.BtDevice device)
        {
            BtModelImpl.Instance.NotifyDeviceChanged(device);
        }

        internal static void NotifyOperationStateChanged(BtOperationState state)
        {
            BtModelImpl.Instance.NotifyOperationStateChanged(state);
        }

        internal static event EventHandler<BtOperationStateChangedEventArgs> OperationStateChanged
        {
            add
            {
                BtModelImpl.Instance.OperationStateChanged += value;
            }
            remove
            {
                BtModelImpl.Instance.OperationStateChanged -= value;
            }
        }

        internal static event EventHandler<BtDeviceChangedEventArgs> DeviceChanged
        {
            add
            {
                BtModelImpl.Instance.DeviceChanged += value;
            }
            remove
            {
                BtModelImpl.Instance.DeviceChanged -= value;
            }
        }
    }

    internal class BtModelImpl
    {
        /// <summary>
        /// Read from the adapter on each call, unlike IsScanning, which reads the locally kept
        /// flag.
        /// </summary>
        internal bool IsEnabled
        {
            get { return BluetoothAdapter.IsBluetoothEnabled; }
        }

        internal bool IsScanning
        {
            get { return isScanning; }
        }

        internal void Enable()
        {
            BluetoothAdapter.Enable();
            // Only Activating is raised here; Activated comes later from AdapterStateChanged once
            // the adapter reports it is enabled. If the adapter call throws, no event is raised.
            operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Activating));
        }

        internal void Disable()
        {
            BluetoothAdapter.Disable();
            operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Deactivating));
        }

        internal void StartDiscovery()
        {
            BluetoothAdapter.StartDiscovery();
            // Set after the adapter call, so a throwing call leaves the flag false; the Finished
            // discovery event also clears it.
            isScanning = true;
            operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Searching));
        }

        internal void StopDiscovery()
        {
            BluetoothAdapter.StopDiscovery();
            isScanning = false;
            operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Searched));
        }

        /// <summary>
        /// Raised for a device that changed its own state (pairing, connection).
        /// </summary>
        internal void NotifyDeviceChanged(global::SettingBluetooth.BtDevice device)
        {
            deviceChanged?.Invoke(null, new BtDeviceChangedEventArgs(device));
        }

        internal void NotifyOperationStateChanged(BtOperationState state)
        {
            operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(state));
        }

        private void AdapterStateChanged(object obj, StateChangedEventArgs ev)
        {
            // Every adapter state other than Enabled is reported as Deactivated, which makes
            // ViewController clear both device lists.
            if (ev.BTState == BluetoothState.Enabled)
            {
                operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Activated));
            }
            else
            {
                operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Deactivated));
            }
        }

        private void AdapterDiscoveryChanged(object obj, DiscoveryStateChangedEventArgs ev)
        {

            // Discovery states other than Found and Finished are ignored.
            if (ev.DiscoveryState == BluetoothDeviceDiscoveryState.Found)
            {
                BtDeviceState state;
                if (ev.DeviceFound.IsPaired)
                {
                    state = BtDeviceState.Paired;
                }
                else
                {
                    state = BtDeviceState.Idle;
                }
                // Each Found event builds a new device object, so a device seen twice reaches
                // handlers twice; ViewController matches them by address.
                var device = new global::SettingBluetooth.BtDevice(ev.DeviceFound, state);
                deviceChanged?.Invoke(null, new BtDeviceChangedEventArgs(device));
            }
            else if (ev.DiscoveryState == BluetoothDeviceDiscoveryState.Finished)
            {
                // A scan that ends by itself resets the flag and raises Searched, as StopDiscovery
                // does, so the scan button returns to its scan label.
                isScanning = false;
                operationStateChanged?.Invoke(null, new BtOperationStateChangedEventArgs(BtOperationState.Searched));
            }
        }

        /// <summary>
        /// Handlers are kept in the static events below; the accessors only forward, so a handler
        /// added through BtModel stays until it is removed.
        /// </summary>
        internal event EventHandler<BtOperationStateChangedEventArgs> OperationStateChanged
        {
            add
            {
                operationStateChanged += value;
            }
            remove
            {
                operationStateChanged -= value;
            }
        }

        internal event EventHandler<BtDeviceChangedEventArgs> DeviceChanged
        {
            add
            {
                deviceChanged += value;
            }
            remove
            {
                deviceChanged -= value;
            }
        }

        private void Initialize()
        {
            BluetoothAdapter.StateChanged += AdapterStateChanged;
            BluetoothAdapter.DiscoveryStateChanged += AdapterDiscoveryChanged;
        }

        /// <summary>
        /// Created when the class is first used; its constructor subscribes to the adapter events
        /// once.
        /// </summary>
        private static readonly BtModelImpl instance = new BtModelImpl();

        internal static BtModelImpl Instance
        {
            get
            {
                return instance;
            }
        }

        private BtModelImpl()
        {
            Initialize();
        }

        /// <summary>
        /// Static like the events, so it is shared by every caller of the model.
        /// </summary>
        private static bool isScanning = false;

        private static event EventHandler<BtOperationStateChangedEventArgs> operationStateChanged = null;
        private static event EventHandler<BtDeviceChangedEventArgs> deviceChanged = null;
    }
}
