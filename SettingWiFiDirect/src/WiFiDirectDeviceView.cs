/*
 * Models the grouped data behind the peer list: PeerSource is the outer collection of groups, and
 * DeviceCollection is one titled group of Peer objects with a bindable loading-icon opacity.
 * PeerSource holds a single group and reuses it, switching its title between available and
 * connected devices and refilling it on each update. Peers inside a group are kept in descending
 * Rssi order as they are added.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;

using Tizen.NUI.Components;
using Tizen.NUI.Binding;

namespace SettingWiFiDirect
{
    public class DeviceCollection : ObservableCollection<Peer>
    {
        private string title;
        private float iconOpacity;

        public DeviceCollection(string groupTitle)
        {
            Logger.Debug("");
            this.title = groupTitle;
            this.iconOpacity = 0.0f;
        }

        /// <summary>
        /// Raises PropertyChanged so bound group headers refresh their text; IconOpacity below does
        /// the same for the spinner.
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Title"));
            }
        }

        public float IconOpacity
        {
            get { return this.iconOpacity; }
            set
            {
                this.iconOpacity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IconOpacity"));
            }
        }

        /// <summary>
        /// Inserts before the first peer with a strictly lower Rssi, otherwise appends; e.g. Rssi
        /// [-40, -60] plus -50 gives [-40, -50, -60], and a second -60 goes after the existing one,
        /// so ties keep arrival order.
        /// </summary>
        internal void AddDevice(Peer peer)
        {
            if (this.Count == 0)
            {
                this.Add(peer);
            }
            else
            {
                bool inserted = false;
                foreach (Peer item in this)
                {
                    if (peer.Rssi > item.Rssi)
                    {
                        // Breaking right after Insert matters: continuing the foreach over a
                        // modified ObservableCollection would throw.
                        this.Insert(this.IndexOf(item), peer);
                        inserted = true;
                        break;
                    }
                }

                if (!inserted)
                {
                    this.Add(peer);
                }
            }

            Logger.Info("Peer (" + peer.Name + ": " + peer.Address + ") added: " + this.Count.ToString());
        }
    }



    public class PeerSource : ObservableCollection<DeviceCollection>
    {
        private DeviceCollection mPeerCollection;
        private string mAvailableGroupTitle;
        private string mConnectedGroupTitle;

        /// <summary>
        /// Needs ResourceManager.TextResourceManager set beforehand; the group starts with the
        /// available-devices title and is the only group this class adds.
        /// </summary>
        public PeerSource()
        {
            Logger.Debug("+");
            mAvailableGroupTitle = ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_WIFI_HEADER_AVAILABLE_DEVICES_ABB");
            mConnectedGroupTitle = ResourceManager.TextResourceManager.NUIGadgetResourceManager.GetString("IDS_ST_HEADER_CONNECTED_DEVICES");
            mPeerCollection = new DeviceCollection(mAvailableGroupTitle);
            this.Add(mPeerCollection);
        }

        internal void AddToAvailableDeviceList(Peer peer)
        {
            mPeerCollection.AddDevice(peer);
        }

        /// <summary>
        /// Clears and refills instead of merging, so peers absent from peerList disappear;
        /// ShowConnectedPeer does the same under the connected title.
        /// </summary>
        internal void ShowDiscoveredPeers(List<Peer> peerList)
        {
            Logger.Debug("Size: " + peerList.Count.ToString());
            mPeerCollection.Clear();
            mPeerCollection.Title = mAvailableGroupTitle;

            foreach (Peer peer in peerList)
            {
                mPeerCollection.AddDevice(peer);
            }
        }

        public void SetScanningState(bool isScanning)
        {
            // Only 1 or 0 are used, and the value is bound to the header spinner's opacity.
            mPeerCollection.IconOpacity = isScanning ? 1.0f : 0.0f;
        }

        public void ShowConnectedPeer(List<Peer> peerList)
        {
            Logger.Debug("Size:" + peerList.Count.ToString());
            mPeerCollection.Clear();
            mPeerCollection.Title = mConnectedGroupTitle;
            foreach (Peer peer in peerList)
            {
                mPeerCollection.AddDevice(peer);
            }
        }

        private void AddConnectedDevice()
        {
            Logger.Debug("+");
            foreach (Peer data in mPeerCollection)
            {
                Logger.Debug(data.Name + " : " + data.Address);

                if (data.IsConnected())
                {
                    Logger.Debug("+" + data.Name + "Connected.");
                    mPeerCollection.AddDevice(data);
                }
            }
        }
    }
}
