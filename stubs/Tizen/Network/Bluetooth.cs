// Stand-in for the platform's Bluetooth radio: there is no radio. The adapter's on/off state is
// kept in settings.txt ("bluetooth_enabled") and the nearby devices are the lines of
// bluetooth.txt in the device folder (address, name, class, 16-bit service UUIDs, paired, connected
// profiles, RSSI). Turning the adapter on or off, discovery results, bonding and profile
// connections move through their states on the main loop and raise the events the real ones
// raise: discovery reports every device of the file and finishes after 12 s, a bond or a profile
// connection takes 1 s, and what they change is written back to the file. The adapter's static
// events keep their handlers across runs (a program's model subscribes once per process); its
// other state is cleared when a run ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Tizen.Network.Bluetooth
{
    public enum BluetoothState
    {
        Disabled,
        Enabled,
    }

    public enum BluetoothError
    {
        None,
    }

    public enum BluetoothDeviceDiscoveryState
    {
        Started,
        Finished,
        Found,
    }

    [Flags]
    public enum BluetoothServiceClassType
    {
        None = 0,
        Hsp = 0x20,
        A2dp = 0x40000,
        Hid = 0x100000,
    }

    public enum BluetoothProfileType
    {
        Hsp,
        A2dp,
        Hid,
        AvrcpTarget,
    }

    public enum BluetoothAudioProfileType
    {
        A2dp,
    }

    public enum BluetoothMajorDeviceClassType
    {
        Misc,
        Computer,
        Phone,
        LanNetworkAccessPoint,
        AudioVideo,
        Peripheral,
        Imaging,
        Wearable,
        Health,
    }

    public enum BluetoothMinorDeviceClassType
    {
        Uncategorized,
        AudioVideoHeadphones,
        AudioVideoLoudspeaker,
        AudioVideoVideoDisplayLoudspeaker,
        ImagingPrinter,
        ImagingCamera,
        PeripheralKeyboard,
        PeripheralPointingDevice,
        PeripheralGamePad,
        WearableWristWatch,
    }

    public class BluetoothClass
    {
        internal BluetoothClass(BluetoothMajorDeviceClassType major, BluetoothMinorDeviceClassType minor)
        {
            MajorDeviceClassType = major;
            MinorDeviceClassType = minor;
        }

        public BluetoothMajorDeviceClassType MajorDeviceClassType { get; }
        public BluetoothMinorDeviceClassType MinorDeviceClassType { get; }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public BluetoothState BTState { get; internal set; }
    }

    public class DiscoveryStateChangedEventArgs : EventArgs
    {
        public BluetoothDeviceDiscoveryState DiscoveryState { get; internal set; }
        public BluetoothDevice DeviceFound { get; internal set; }
    }

    public class BondCreatedEventArgs : EventArgs
    {
        public BluetoothError Result { get; internal set; }
        public BluetoothDevice Device { get; internal set; }
    }

    public class BondDestroyedEventArgs : EventArgs
    {
        public BluetoothError Result { get; internal set; }
        public string DeviceAddress { get; internal set; }
    }

    public class AudioConnectionStateChangedEventArgs : EventArgs
    {
        public int Result { get; internal set; }
        public bool IsConnected { get; internal set; }
    }

    public class HidConnectionStateChangedEventArgs : EventArgs
    {
        public int Result { get; internal set; }
        public bool IsConnected { get; internal set; }
    }

    public static class BluetoothAdapter
    {
        internal const string DevicesFile = "bluetooth.txt";
        internal const int DiscoveryTime = 12000;
        internal const int OperationTime = 1000;
        private static bool discovering;
        private static int discovery;
        private static IDisposable discoveryEnd;

        static BluetoothAdapter()
        {
            HostLoop.OnReset(() =>
            {
                discovering = false;
                discovery++;
                discoveryEnd = null;
                RemoteDevice.Busy.Clear();
            });
        }

        public static event EventHandler<StateChangedEventArgs> StateChanged;
        public static event EventHandler<DiscoveryStateChangedEventArgs> DiscoveryStateChanged;

        public static bool IsBluetoothEnabled => DeviceFolder.Get("settings.txt", "bluetooth_enabled") == "true";

        public static void Enable() => ChangeState(true);

        public static void Disable() => ChangeState(false);

        private static void ChangeState(bool enable)
        {
            HostLoop.Post(() =>
            {
                DeviceFolder.Set("settings.txt", "bluetooth_enabled", enable ? "true" : "false");
                if (!enable && discovering)
                {
                    EndDiscovery();
                }
                StateChanged?.Invoke(null, new StateChangedEventArgs { BTState = enable ? BluetoothState.Enabled : BluetoothState.Disabled });
            });
        }

        /// <summary>Reports every device of bluetooth.txt, then finishes after DiscoveryTime.</summary>
        public static void StartDiscovery()
        {
            if (!IsBluetoothEnabled)
            {
                throw new InvalidOperationException("Bluetooth is not enabled");
            }
            if (discovering)
            {
                throw new InvalidOperationException("Discovery is in progress");
            }
            discovering = true;
            int run = ++discovery;
            HostLoop.Post(() =>
            {
                if (run != discovery)
                {
                    return;
                }
                DiscoveryStateChanged?.Invoke(null, new DiscoveryStateChangedEventArgs { DiscoveryState = BluetoothDeviceDiscoveryState.Started });
                foreach (var device in RemoteDevice.All())
                {
                    if (run == discovery)
                    {
                        DiscoveryStateChanged?.Invoke(null, new DiscoveryStateChangedEventArgs { DiscoveryState = BluetoothDeviceDiscoveryState.Found, DeviceFound = new BluetoothDevice(device.Address) });
                    }
                }
            });
            discoveryEnd = HostLoop.Schedule(DiscoveryTime, EndDiscovery);
        }

        public static void StopDiscovery()
        {
            if (!discovering)
            {
                throw new InvalidOperationException("Discovery is not in progress");
            }
            HostLoop.Post(EndDiscovery);
            discovering = false;
            discovery++;
        }

        private static void EndDiscovery()
        {
            discoveryEnd?.Dispose();
            discoveryEnd = null;
            discovering = false;
            discovery++;
            DiscoveryStateChanged?.Invoke(null, new DiscoveryStateChangedEventArgs { DiscoveryState = BluetoothDeviceDiscoveryState.Finished });
        }

        /// <summary>Throws unless the adapter is on and free for a bond or a connection.</summary>
        internal static void CheckReady(string address)
        {
            if (!IsBluetoothEnabled)
            {
                throw new InvalidOperationException("Bluetooth is not enabled");
            }
            if (discovering)
            {
                throw new InvalidOperationException("Discovery is in progress");
            }
            if (!RemoteDevice.Busy.Add(address))
            {
                throw new InvalidOperationException("An operation on " + address + " is in progress");
            }
        }
    }

    /// <summary>One line of bluetooth.txt.</summary>
    internal class RemoteDevice
    {
        internal static readonly HashSet<string> Busy = new HashSet<string>();

        public string Address;
        public string Name;
        public string Class;
        public List<string> Services;
        public bool Paired;
        public List<string> Connected;
        public int Rssi;

        internal static List<RemoteDevice> All() => DeviceFolder.ReadTable(BluetoothAdapter.DevicesFile).Select(r => new RemoteDevice
        {
            Address = r[0],
            Name = Column(r, 1),
            Class = Column(r, 2),
            Services = List(Column(r, 3)),
            Paired = Column(r, 4) == "true",
            Connected = List(Column(r, 5)),
            Rssi = int.TryParse(Column(r, 6), out int rssi) ? rssi : 0,
        }).ToList();

        internal static RemoteDevice Get(string address) => All().FirstOrDefault(d => d.Address == address) ?? new RemoteDevice { Address = address, Name = address, Class = "", Services = new List<string>(), Connected = new List<string>() };

        /// <summary>Changes the device's line in bluetooth.txt.</summary>
        internal static void Update(string address, Action<RemoteDevice> change)
        {
            var all = All();
            foreach (var device in all.Where(d => d.Address == address))
            {
                change(device);
            }
            DeviceFolder.WriteTable(BluetoothAdapter.DevicesFile, all.Select(d => new[]
            {
                d.Address, d.Name, d.Class, string.Join(",", d.Services), d.Paired ? "true" : "false", string.Join(",", d.Connected), d.Rssi.ToString(CultureInfo.InvariantCulture),
            }));
        }

        private static string Column(string[] row, int index) => index < row.Length ? row[index] : "";

        private static List<string> List(string text) => text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
    }

    public class BluetoothDevice
    {
        private const string UuidBase = "-0000-1000-8000-00805f9b34fb";

        internal BluetoothDevice(string address)
        {
            Address = address;
        }

        public string Address { get; }

        public string Name => RemoteDevice.Get(Address).Name;

        public bool IsPaired => RemoteDevice.Get(Address).Paired;

        public bool IsConnected => RemoteDevice.Get(Address).Connected.Count > 0;

        public int Rssi => RemoteDevice.Get(Address).Rssi;

        /// <summary>The services in their 128-bit form.</summary>
        public IEnumerable<string> ServiceUuidList => RemoteDevice.Get(Address).Services.Select(s => "0000" + s.ToLowerInvariant().PadLeft(4, '0') + UuidBase).ToList();

        public int ServiceCount => RemoteDevice.Get(Address).Services.Count;

        /// <summary>The class of device: "Major" or "Major/Minor" in the file.</summary>
        public BluetoothClass Class
        {
            get
            {
                string[] parts = RemoteDevice.Get(Address).Class.Split('/');
                Enum.TryParse(parts[0], out BluetoothMajorDeviceClassType major);
                Enum.TryParse(parts.Length > 1 ? parts[1] : "", out BluetoothMinorDeviceClassType minor);
                return new BluetoothClass(major, minor);
            }
        }

        public event EventHandler<BondCreatedEventArgs> BondCreated;
        public event EventHandler<BondDestroyedEventArgs> BondDestroyed;

        /// <summary>The services the UUIDs stand for (Bluetooth assigned numbers).</summary>
        public BluetoothServiceClassType GetMaskFromUuid(string[] uuids)
        {
            var mask = BluetoothServiceClassType.None;
            foreach (string uuid in uuids ?? new string[0])
            {
                string shortForm = uuid.Length >= 8 && uuid.Contains('-') ? uuid.Substring(4, 4) : uuid;
                if (!int.TryParse(shortForm, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int id))
                {
                    continue;
                }
                // Only these service numbers set a bit in this stub, and any other UUID adds
                // nothing; the platform call maps many more services into the mask.
                switch (id)
                {
                    case 0x1108:
                    case 0x1112:
                        mask |= BluetoothServiceClassType.Hsp;
                        break;
                    case 0x110A:
                    case 0x110B:
                    case 0x110D:
                        mask |= BluetoothServiceClassType.A2dp;
                        break;
                    case 0x1124:
                        mask |= BluetoothServiceClassType.Hid;
                        break;
                }
            }
            return mask;
        }

        public bool IsProfileConnected(BluetoothProfileType profile) => RemoteDevice.Get(Address).Connected.Contains(profile.ToString());

        public void CreateBond()
        {
            BluetoothAdapter.CheckReady(Address);
            HostLoop.Schedule(BluetoothAdapter.OperationTime, () =>
            {
                RemoteDevice.Busy.Remove(Address);
                RemoteDevice.Update(Address, d => d.Paired = true);
                BondCreated?.Invoke(this, new BondCreatedEventArgs { Result = BluetoothError.None, Device = this });
            });
        }

        public void DestroyBond()
        {
            BluetoothAdapter.CheckReady(Address);
            HostLoop.Schedule(BluetoothAdapter.OperationTime, () =>
            {
                RemoteDevice.Busy.Remove(Address);
                RemoteDevice.Update(Address, d =>
                {
                    d.Paired = false;
                    d.Connected.Clear();
                });
                BondDestroyed?.Invoke(this, new BondDestroyedEventArgs { Result = BluetoothError.None, DeviceAddress = Address });
            });
        }

        public void SetAlias(string aliasName) => RemoteDevice.Update(Address, d => d.Name = aliasName);

        public T GetProfile<T>() where T : BluetoothProfile
        {
            // In this stub, any T other than BluetoothHid gets a BluetoothAudio, so asking for any
            // other profile class fails with an InvalidCastException on the cast below; the
            // platform returns the profile type asked for.
            BluetoothProfile profile = typeof(T) == typeof(BluetoothHid) ? new BluetoothHid() : new BluetoothAudio();
            profile.Device = this;
            return (T)profile;
        }

        /// <summary>After OperationTime, connects (or disconnects) the profile when the device is
        /// paired and offers it; reports the result (0, or -1 on failure).</summary>
        internal void ChangeConnection(BluetoothServiceClassType service, BluetoothProfileType profile, bool connect, Action<int, bool> report)
        {
            BluetoothAdapter.CheckReady(Address);
            HostLoop.Schedule(BluetoothAdapter.OperationTime, () =>
            {
                RemoteDevice.Busy.Remove(Address);
                var device = RemoteDevice.Get(Address);
                if (!device.Paired || (GetMaskFromUuid(device.Services.ToArray()) & service) == 0)
                {
                    report(-1, IsProfileConnected(profile));
                    return;
                }
                RemoteDevice.Update(Address, d =>
                {
                    d.Connected.Remove(profile.ToString());
                    if (connect)
                    {
                        d.Connected.Add(profile.ToString());
                    }
                });
                report(0, connect);
            });
        }
    }

    public abstract class BluetoothProfile
    {
        internal BluetoothDevice Device { get; set; }
    }

    public class BluetoothAudio : BluetoothProfile
    {
        public event EventHandler<AudioConnectionStateChangedEventArgs> AudioConnectionStateChanged;

        /// <summary>
        /// The type argument is ignored here and A2DP is always used, for connecting and
        /// disconnecting alike, whereas the platform connects the audio profile that is passed.
        /// </summary>
        public void Connect(BluetoothAudioProfileType type) => Change(true);

        public void Disconnect(BluetoothAudioProfileType type) => Change(false);

        private void Change(bool connect)
        {
            Device.ChangeConnection(BluetoothServiceClassType.A2dp, BluetoothProfileType.A2dp, connect, (result, connected) =>
                AudioConnectionStateChanged?.Invoke(this, new AudioConnectionStateChangedEventArgs { Result = result, IsConnected = connected }));
        }
    }

    public class BluetoothHid : BluetoothProfile
    {
        public event EventHandler<HidConnectionStateChangedEventArgs> HidConnectionStateChanged;

        public void Connect() => Change(true);

        public void Disconnect() => Change(false);

        private void Change(bool connect)
        {
            Device.ChangeConnection(BluetoothServiceClassType.Hid, BluetoothProfileType.Hid, connect, (result, connected) =>
                HidConnectionStateChanged?.Invoke(this, new HidConnectionStateChangedEventArgs { Result = result, IsConnected = connected }));
        }
    }
}
