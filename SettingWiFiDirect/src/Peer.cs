/*
 * Wraps one WiFiDirectPeer as a bindable object. The constructor copies name, address and signal
 * strength, derives the first State from IsConnected and subscribes to the peer's
 * ConnectionStateChanged event. Events for this peer's address are mapped to a PeerState, and
 * every State change recomputes StateInfo and raises PropertyChanged. Connect and Disconnect
 * forward to the wrapped peer; the resulting State arrives later through the event. The finalizer
 * removes the subscription.
 */
using System;
using System.ComponentModel;
using Tizen.Network.WiFiDirect;

namespace SettingWiFiDirect
{
    public class Peer : INotifyPropertyChanged
    {
        private WiFiDirectPeer mWfdPeer;

        private string mPeerName;
        private string mAddress;
        private int mRssi = 0;
        private PeerState mState;
        private string mStateInfo;

        public event PropertyChangedEventHandler PropertyChanged;

        public Peer(WiFiDirectPeer peer)
        {
            mWfdPeer = peer;
            Name = peer.Name;
            Address = peer.MacAddress;
            // Assigned to the field directly, so no PropertyChanged is raised; Rssi has no setter
            // and is not refreshed after construction.
            mRssi = peer.Rssi;
            Logger.Debug("isConnected: " + mWfdPeer.IsConnected);
            // Going through the State setter also fills StateInfo; no listeners exist yet, so the
            // null-conditional invoke does nothing.
            State = mWfdPeer.IsConnected ? PeerState.Connected : PeerState.Disconnected;

            mWfdPeer.ConnectionStateChanged += ConnectionStateChanged;
        }

        ~Peer()
        {
            Logger.Debug("+");

            mWfdPeer.ConnectionStateChanged -= ConnectionStateChanged;
        }

        private void ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            Logger.Debug(GetHashCode().ToString() + " State: " + e.State.ToString() + " Address: " + e.MacAddress);

            // Events carry a MAC address, and only those equal to this peer's Address change
            // State; others are logged and ignored.
            if (e.MacAddress == mAddress)
            {
                Logger.Debug("+");

                switch (e.State)
                {
                    // A response that carries an error is a failed attempt.
                    case WiFiDirectConnectionState.ConnectionResponse:
                        // For example, ConnectionResponse with Error None sets Connected, and
                        // StateInfo becomes the connected resource string.
                        State = e.Error == WiFiDirectError.None ? PeerState.Connected : PeerState.Disconnected;
                        break;
                    // A WPS request leaves State unchanged, as do any states not listed here,
                    // since the switch has no default.
                    case WiFiDirectConnectionState.ConnectionWpsRequest:
                        // do nothing
                        break;
                    case WiFiDirectConnectionState.DisconnectResponse:
                        State = PeerState.Disconnected;
                        break;
                    case WiFiDirectConnectionState.DisconnectIndication:
                        State = PeerState.Disconnected;
                        break;
                }
            }
            // Logged whether or not the address matched.
            Logger.Debug("StateInfo " + StateInfo);
        }

        private void OnPropertyChanged(string propertyName)
        {
            Logger.Debug("OnPropertyChanged " + propertyName);
            // The null-conditional call makes raising safe when nothing is bound.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Name
        {
            get { return mPeerName; }

            set
            {
                mPeerName = value;
                OnPropertyChanged("Name");
            }
        }

        public string Address
        {
            get { return mAddress; }

            set
            {
                mAddress = value;
                OnPropertyChanged("Address");
            }
        }

        public int Rssi
        {
            get { return mRssi; }
        }

        public PeerState State
        {
            get { return mState; }

            set
            {
                // The setter raises no change for "State" itself; listeners see the change only
                // through the StateInfo notification, which fires even when the value is the same.
                mState = value;
                StateInfo = GetStateInfo(mState);
            }
        }

        public string StateInfo
        {
            get { return mStateInfo; }

            set
            {
                mStateInfo = value;
                OnPropertyChanged("StateInfo");
            }
        }

        /// <summary>
        /// Disconnected maps to the "available" text; any value outside the four listed states
        /// falls to the unknown text.
        /// </summary>
        private string GetStateInfo(PeerState state)
        {
            switch (state)
            {
                case PeerState.Connecting:
                    return ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_WIFI_BODY_CONNECTING_ING");

                case PeerState.Connected:
                    return ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_COM_BODY_CONNECTED_M_STATUS");

                case PeerState.Disconnecting:
                    return ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_WIFI_BODY_DISCONNECTING");

                case PeerState.Disconnected:
                    return ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_CHATON_BODY_AVAILABLE");

                default:
                    return ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_WIFI_BODY_UNKNOWN");
            }
        }

        public void Connect()
        {
            Logger.Debug("this: " + GetHashCode().ToString());
            try
            {
                Logger.Debug("+");
                mWfdPeer.Connect();
                // StateInfo is set directly, so mState keeps its previous value until a
                // ConnectionResponse arrives; this line runs only if Connect did not throw.
                StateInfo = "Connecting...";
                Logger.Debug("-");
            }
            catch (Exception ex)
            {
                // On failure StateInfo keeps its previous text.
                Logger.Error("Error in connecting peer. " + ex.Message);
            }
        }

        public void Disconnect()
        {
            Logger.Debug("this: " + GetHashCode().ToString());

            try
            {
                mWfdPeer.Disconnect();
                // As in Connect, State stays unchanged until a disconnect event for this address
                // arrives.
                StateInfo = "Disconnecting...";
            }
            catch (Exception ex)
            {
                Logger.Error("Error in disconnecting. " + ex.Message);
            }
        }

        public bool IsConnected()
        {
            Logger.Debug("Connected?: " + mWfdPeer.IsConnected.ToString());
            // The result comes from the tracked mState, not the platform's IsConnected, which is
            // only logged; while a connect is pending this returns false.
            return (mState == PeerState.Connected);
        }
    }
}
