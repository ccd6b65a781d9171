using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.Components;
using Tizen.Network.WiFiDirect;

namespace SettingWiFiDirect
{
    /// <summary>
    /// Provides functionality to support a Wi-Fi direct connection based on the Wi-Fi Direct tizen C# API.
    ///
    /// This class utilizes the WiFiDirectManager class to facilitate Wi-Fi connections,
    /// enabling peer-to-peer communication without requiring a traditional Wi-Fi access point.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    internal class WiFiDirect
    {
        /// <summary>
        /// Cache that GetPeerList reads. GetScanResult and GetConnectedDevices both overwrite it
        /// before building the Peer list.
        /// </summary>
        private IEnumerable<WiFiDirectPeer> mFoundDeviceList = new List<WiFiDirectPeer>();
        private IEnumerable<WiFiDirectPeer> mConnectedDeviceList = new List<WiFiDirectPeer>();
        /// <summary>
        /// Backing delegate for WFDStateChanged. It is null whenever no handler is attached.
        /// </summary>
        private event EventHandler<WFDStateChangedEventArgs> mWifiDirectStateChanged;
        private bool _isInitialized = false;

        /// <summary>
        /// Initialize the WiFiDirectManager.
        /// By calling this method, you can use the WiFi-Direct.
        /// </summary>
        internal void Initialize()
        {
            // If the manager was already initialized elsewhere, this object counts as initialized
            // too and skips the native call.
            if (WiFiDirectManager.IsInitialized)
            {
                Logger.Debug("Already Initialized.");
                _isInitialized = true;
                return;
            }

            // The native call returns an error code. Anything but None leaves _isInitialized
            // false, so Activate returns without activating.
            int ret = Interop.WiFiDirect.Initialize();
            if (ret != (int)WiFiDirectError.None)
            {
                Logger.Error("Failed to initialize Wi-Fi direct, Error - " + ((WiFiDirectError)ret).ToString());
            }
            else
            {
                _isInitialized = true;
            }
        }

        /// <summary>
        /// Activate WiFi-Direct service.
        /// You can receive the WiFiDirecState.Activated value of WiFiDirectState parameter through the WifiDirectStateChanged event after calling this method.
        /// </summary>
        public async System.Threading.Tasks.Task Activate()
        {
            // This handler only logs device state. Activation is reported through StateChanged,
            // not here. It is hooked once, however often Activate runs.
            WiFiDirectManager.DeviceStateChanged -= OnDeviceStateChanged;
            WiFiDirectManager.DeviceStateChanged += OnDeviceStateChanged;
            Logger.Debug("WiFiDirect.Activate");
            Initialize();
            // A failed initialization is only logged, so callers get no signal beyond the missing
            // Activated state.
            if (!_isInitialized) return;

            // Activation completes asynchronously through StateChanged. Exceptions are logged and
            // swallowed here.
            try
            {
                WiFiDirectManager.Activate();

            }
            catch (Exception e)
            {
                Logger.Debug("Fail to activate WiFi-Direct " + e.ToString());
            }

        }

        private static void OnDeviceStateChanged(object sender, DeviceStateChangedEventArgs e)
        {
            Logger.Debug("DeviceState: " + e.DeviceState.ToString());
        }

        /// <summary>
        /// Deactivate WiFi-Direct service.
        /// You can receive the WifiDirectState.Deactivated value of WiFiDirectState parameter through the WifiDirectStateChanged event after calling this method.
        /// </summary>
        public void Deactivate()
        {
            Logger.Debug("WiFiDirect.Deactivate");
            WiFiDirectManager.Deactivate();
        }

        /// <summary>
        /// Occurs when the state of WiFiDirect is changed.
        /// </summary>
        internal event EventHandler<WFDStateChangedEventArgs> WFDStateChanged
        {
            add
            {
                // The manager's StateChanged is hooked only when the first handler is added, so
                // all listeners share one native subscription.
                if (mWifiDirectStateChanged == null)
                {
                    WiFiDirectManager.StateChanged += OnWiFiDirectStateChanged;
                }
                mWifiDirectStateChanged += value;
            }

            remove
            {
                mWifiDirectStateChanged -= value;
                // Removing the last handler leaves the delegate null, which releases the native
                // subscription.
                if (mWifiDirectStateChanged == null)
                {
                    WiFiDirectManager.StateChanged -= OnWiFiDirectStateChanged;
                }
            }
        }

        /// <summary>
        /// This will be called when the WiFiDirect state is changed.
        /// </summary>
        private void OnWiFiDirectStateChanged(object sender, StateChangedEventArgs e)
        {
            Logger.Debug("+");

            // Manager states are translated to WFDState before listeners see them.
            WFDState state = ConvertWFDState(e.State);
            mWifiDirectStateChanged(null, new WFDStateChangedEventArgs(state));
        }

        /// <summary>
        /// Convert the WiFiDirectState from Tizen.WiFiDirect to the WFDState.
        /// </summary>
        /// <param name="state">A state of Tizen WiFiDirect.</param>
        /// <return>A WFDState to represent the status of WiFiDirect.</return>
        private WFDState ConvertWFDState(WiFiDirectState state)
        {
            switch (state)
            {
                case WiFiDirectState.Deactivated:
                    return WFDState.Deactivated;
                case WiFiDirectState.Deactivating:
                    return WFDState.Deactivating;
                case WiFiDirectState.Activated:
                    return WFDState.Activated;
                case WiFiDirectState.Discovering:
                    return WFDState.Discovering;
                case WiFiDirectState.Connecting:
                    return WFDState.Connecting;
                case WiFiDirectState.Disconnecting:
                    return WFDState.Disconnecting;
                case WiFiDirectState.Connected:
                    return WFDState.Connected;
                case WiFiDirectState.GroupOwner:
                    return WFDState.GroupOwner;
                // Any state not listed above is reported as Deactivated.
                default:
                    return WFDState.Deactivated;
            }
        }

        /// <summary>
        /// Start discovery
        /// </summary>
        /// <return>boolean value that indicates if the discovery has been successfully requested</return>
        public bool StartDiscovery()
        {
            Logger.Debug("+");

            try
            {
                // Requests a 10-second discovery across all channels, not in listen-only mode.
                WiFiDirectManager.StartDiscovery(false, WifiDirectConfig.DiscoveryTime, WiFiDirectDiscoveryChannel.FullScan);
            }
            catch (Exception e)
            {
                Logger.Error($"Error: {e.Message}\n{e.StackTrace}");
                // False means the request threw. True only means it was accepted, not that any
                // peer was found.
                return false;
            }

            return true;
        }

        /// <summary>
        /// whether the device is discoverable in the current state or not.
        /// </summary>
        /// <return>boolean value that indicates if the device is discoverable</return>
        public bool IsDiscoverable()
        {
            Logger.Debug("+");

            if (WiFiDirectManager.IsDiscoverable == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Scanned wifi-direct devices
        /// </summary>
        /// <return>list of wifi-direct device</return>
        public List<Peer> GetScanResult()
        {
            Logger.Debug("+");

            // Returns null on failure, so callers must handle both null and an empty list.
            try
            {
                mFoundDeviceList = WiFiDirectManager.GetDiscoveredPeers();
                return GetPeerList();
            }
            catch (Exception e)
            {
                Logger.Debug("Fail to get scan result " + e.ToString());
            }

            return null;
        }

        public List<Peer> GetConnectedDevices()
        {
            Logger.Debug("+");

            try
            {
                // Stored in the same cache GetPeerList reads, so afterwards it holds connected
                // peers rather than scan results.
                mFoundDeviceList = WiFiDirectManager.GetConnectedPeers();
                return GetPeerList();
            }
            catch (Exception e)
            {
                Logger.Debug("Fail to get connected peers " + e.ToString());
            }

            return null;
        }

        /// <summary>
        /// Every call wraps each cached peer in a new Peer. Each of those subscribes to its peer's
        /// ConnectionStateChanged, and earlier instances are not reused.
        /// </summary>
        public List<Peer> GetPeerList()
        {
            Logger.Debug("+");

            var peers = new List<Peer>();

            foreach (var wfdPeer in mFoundDeviceList)
            {
                Logger.Debug("Peer name: " + wfdPeer.Name);
                peers.Add(CreatePeer(wfdPeer));
            }

            return peers;
        }

        /// <summary>
        /// Create the Peer class of WiFi-Direct using the WiFiDirectPeer.
        /// </summary>
        /// <param name="wifiDirectPeer">device of the WiFiDirectPeer.</param>
        /// <return>An object to represent the WiFi-Direct peer.</return>
        private Peer CreatePeer(WiFiDirectPeer wifiDirectPeer)
        {
            Logger.Debug("+");

            return new Peer(wifiDirectPeer);
        }

        public string getDeviceName()
        {
            return WiFiDirectManager.Name;
        }
    }
}
