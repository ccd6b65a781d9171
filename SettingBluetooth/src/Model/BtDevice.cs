/*
 * Describes a remote Bluetooth device for the model: one enum for its pairing and connection
 * state, one for its kind, and a class that holds its address and current state.
 */
using Tizen;

namespace SettingBluetooth.Model
{
    /// <summary>
    /// States a device passes through while pairing, connecting or searching its services.
    /// </summary>
    public enum BtDeviceState
    {
        Idle,
        Unpaired,
        Pairing,
        Unpairing,
        Paired,
        Connecting,
        Connected,
        Disconnecting,
        ServiceSearching
    }

    /// <summary>
    /// The kind of device, from its class of device.
    /// </summary>
    public enum BtDeviceIcon
    {
        Unknown,
        Computer,
        Phone,
        Headset,
        Headphone,
        Display,
        Network,
        Printer,
        Camera,
        Keyboard,
        Mouse,
        Gaming,
        Health,
        Watch,
    }

    public class BtDevice
    {
        internal string RemoteDeviceAddress;
        internal BtDeviceState DeviceState;

        /// <summary>
        /// Only the address is set; DeviceState keeps the enum default, Idle, until something
        /// changes it.
        /// </summary>
        internal BtDevice(string address)
        {
            RemoteDeviceAddress = address;
        }

        internal static void Pair()
        {
        }

        internal static void Unpair()
        {
        }

        internal static void ConnectAudio()
        {
        }

        internal static void DisConnectAudio()
        {
        }

        internal static void ConnectHid()
        {
        }

        internal static void DisConnectHid()
        {
        }
    }
}
