// Stand-in for the platform's Wi-Fi Direct service. There is no radio: this device's name is
// `device_name` in settings.txt, and the peers in range are the lines of wifidirect_peers.txt in the
// device folder (name, MAC address, signal strength in dBm), read when a scan ends. Activation,
// discovery (lasting the seconds asked, on the virtual clock), connection and disconnection move
// through the service's states and raise the state and connection events on the main loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Tizen.Network.WiFiDirect
{
    public enum WiFiDirectState
    {
        Deactivated,
        Deactivating,
        Activating,
        Activated,
        Discovering,
        Connecting,
        Disconnecting,
        Connected,
        GroupOwner,
    }

    public enum WiFiDirectDeviceState
    {
        Activated,
        Deactivated,
    }

    public enum WiFiDirectConnectionState
    {
        ConnectionWpsRequest,
        ConnectionResponse,
        DisconnectResponse,
        DisconnectIndication,
    }

    public enum WiFiDirectDiscoveryChannel
    {
        FullScan,
    }

    /// <summary>Result codes of the native service (the values libwifi-direct's stand-in returns).</summary>
    public enum WiFiDirectError
    {
        None = 0,
        NotInitialized = 1,
    }

    public class StateChangedEventArgs : EventArgs
    {
        internal StateChangedEventArgs(WiFiDirectState state) => State = state;

        public WiFiDirectState State { get; }
    }

    public class DeviceStateChangedEventArgs : EventArgs
    {
        internal DeviceStateChangedEventArgs(WiFiDirectDeviceState state) => DeviceState = state;

        public WiFiDirectDeviceState DeviceState { get; }
    }

    public class ConnectionStateChangedEventArgs : EventArgs
    {
        internal ConnectionStateChangedEventArgs(WiFiDirectConnectionState state, string macAddress)
        {
            State = state;
            MacAddress = macAddress;
        }

        public WiFiDirectConnectionState State { get; }
        public string MacAddress { get; }

        /// <summary>Always None: a connection here does not fail.</summary>
        public WiFiDirectError Error => WiFiDirectError.None;
    }

    public static class WiFiDirectManager
    {
        internal const string PeersFile = "wifidirect_peers.txt";

        /// <summary>Virtual milliseconds a connection and a disconnection take.</summary>
        internal const int ConnectTime = 2000;
        internal const int DisconnectTime = 1000;

        private static WiFiDirectState state;
        private static IDisposable scan;
        private static List<WiFiDirectPeer> discovered = new List<WiFiDirectPeer>();

        static WiFiDirectManager()
        {
            HostLoop.OnReset(() =>
            {
                state = WiFiDirectState.Deactivated;
                IsInitialized = false;
                scan = null;
                discovered = new List<WiFiDirectPeer>();
                StateChanged = null;
                DeviceStateChanged = null;
                WiFiDirectPeer.Reset();
            });
        }

        public static event EventHandler<StateChangedEventArgs> StateChanged;
        public static event EventHandler<DeviceStateChangedEventArgs> DeviceStateChanged;

        /// <summary>True once the service was set up for this program (by its first activation).</summary>
        public static bool IsInitialized { get; private set; }

        public static string Name => DeviceFolder.Get("settings.txt", "device_name") ?? "Tizen";

        /// <summary>Others see this device while it scans.</summary>
        public static bool IsDiscoverable => state == WiFiDirectState.Discovering;

        internal static WiFiDirectState State => state;

        public static void Activate()
        {
            Require(state == WiFiDirectState.Deactivated, "already activated");
            IsInitialized = true;
            Move(WiFiDirectState.Activating);
            HostLoop.Post(() =>
            {
                Move(WiFiDirectState.Activated);
                DeviceStateChanged?.Invoke(null, new DeviceStateChangedEventArgs(WiFiDirectDeviceState.Activated));
            });
        }

        public static void Deactivate()
        {
            Require(state != WiFiDirectState.Deactivated && state != WiFiDirectState.Deactivating, "not activated");
            StopScan();
            Move(WiFiDirectState.Deactivating);
            HostLoop.Post(() =>
            {
                discovered.ForEach(p => p.IsConnected = false);
                Move(WiFiDirectState.Deactivated);
                DeviceStateChanged?.Invoke(null, new DeviceStateChangedEventArgs(WiFiDirectDeviceState.Deactivated));
            });
        }

        /// <summary>Scans for the given seconds; when it ends the peers in range are known and the
        /// state is Activated again (Connected while a peer is).</summary>
        public static void StartDiscovery(bool listenOnly, int duration, WiFiDirectDiscoveryChannel channel = WiFiDirectDiscoveryChannel.FullScan)
        {
            Require(state == WiFiDirectState.Activated || state == WiFiDirectState.Connected, "not permitted in state " + state);
            WiFiDirectState after = state;
            Move(WiFiDirectState.Discovering);
            scan = HostLoop.Schedule(duration * 1000L, () =>
            {
                scan = null;
                if (!listenOnly)
                {
                    discovered = ReadPeers();
                }
                Move(after);
            });
        }

        public static IEnumerable<WiFiDirectPeer> GetDiscoveredPeers()
        {
            Require(state != WiFiDirectState.Deactivated, "not activated");
            return discovered.ToList();
        }

        public static IEnumerable<WiFiDirectPeer> GetConnectedPeers()
        {
            Require(state != WiFiDirectState.Deactivated, "not activated");
            return discovered.Where(p => p.IsConnected).ToList();
        }

        /// <summary>The peers of the file, the ones already known kept (with their connection).</summary>
        private static List<WiFiDirectPeer> ReadPeers()
        {
            var peers = new List<WiFiDirectPeer>();
            foreach (string[] row in DeviceFolder.ReadTable(PeersFile).Where(r => r.Length >= 2))
            {
                var peer = discovered.FirstOrDefault(p => p.MacAddress == row[1]) ?? new WiFiDirectPeer(row[1]);
                peer.Name = row[0];
                peer.Rssi = row.Length > 2 && int.TryParse(row[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int rssi) ? rssi : -100;
                peers.Add(peer);
            }
            foreach (var kept in discovered.Where(p => p.IsConnected && !peers.Contains(p)))
            {
                peers.Add(kept);
            }
            return peers;
        }

        internal static void StopScan()
        {
            scan?.Dispose();
            scan = null;
        }

        /// <summary>Takes the state now; listeners hear of it on the main loop.</summary>
        internal static void Move(WiFiDirectState now)
        {
            state = now;
            HostLoop.Post(() => StateChanged?.Invoke(null, new StateChangedEventArgs(now)));
        }

        internal static void Require(bool permitted, string what)
        {
            if (!permitted)
            {
                throw new InvalidOperationException("Wi-Fi Direct: " + what);
            }
        }
    }

    /// <summary>A device in range. Connection events of every peer reach every listener; the
    /// event's MAC address tells whose they are.</summary>
    public class WiFiDirectPeer
    {
        private static EventHandler<ConnectionStateChangedEventArgs> connectionStateChanged;

        internal WiFiDirectPeer(string macAddress) => MacAddress = macAddress;

        internal static void Reset() => connectionStateChanged = null;

        public string Name { get; internal set; }
        public string MacAddress { get; }
        public int Rssi { get; internal set; }
        public bool IsConnected { get; internal set; }

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged
        {
            add => connectionStateChanged += value;
            remove => connectionStateChanged -= value;
        }

        /// <summary>Connects (ending a running scan); Connected follows after ConnectTime.</summary>
        public void Connect()
        {
            var state = WiFiDirectManager.State;
            WiFiDirectManager.Require(!IsConnected && (state == WiFiDirectState.Activated || state == WiFiDirectState.Discovering), "cannot connect in state " + state);
            WiFiDirectManager.StopScan();
            WiFiDirectManager.Move(WiFiDirectState.Connecting);
            HostLoop.Schedule(WiFiDirectManager.ConnectTime, () =>
            {
                IsConnected = true;
                Raise(WiFiDirectConnectionState.ConnectionResponse);
                WiFiDirectManager.Move(WiFiDirectState.Connected);
            });
        }

        /// <summary>Disconnects; Activated follows after DisconnectTime (Connected while another
        /// peer still is).</summary>
        public void Disconnect()
        {
            WiFiDirectManager.Require(IsConnected && WiFiDirectManager.State == WiFiDirectState.Connected, "not connected");
            WiFiDirectManager.Move(WiFiDirectState.Disconnecting);
            HostLoop.Schedule(WiFiDirectManager.DisconnectTime, () =>
            {
                IsConnected = false;
                Raise(WiFiDirectConnectionState.DisconnectResponse);
                bool others = WiFiDirectManager.GetConnectedPeers().Any();
                WiFiDirectManager.Move(others ? WiFiDirectState.Connected : WiFiDirectState.Activated);
            });
        }

        private void Raise(WiFiDirectConnectionState state)
        {
            var e = new ConnectionStateChangedEventArgs(state, MacAddress);
            HostLoop.Post(() => connectionStateChanged?.Invoke(this, e));
        }
    }
}
