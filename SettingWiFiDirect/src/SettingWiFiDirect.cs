/*
 * Builds the Wi-Fi Direct settings gadget page: a header naming this device and a grouped list of
 * peers, driven by state events from a WiFiDirect object. The constructor activates Wi-Fi Direct,
 * subscribes to WFDStateChanged and asks for discovery before any view exists. OnCreate then
 * registers the page in ResourceManager, builds the PeerSource that backs the list, and creates
 * the views. Each state event refills the single peer group or toggles its loading icon, and the
 * mNeedScanning flag keeps a pending scan request until the device returns to Activated. Tapping a
 * peer connects or disconnects it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace SettingWiFiDirect
{
    /// <summary>
    /// Static holder through which PeerSource reaches the current page's gadget resource manager;
    /// OnCreate sets it before it creates PeerSource.
    /// </summary>
    class ResourceManager
    {
        public static MainPage TextResourceManager;
    }

    public class MainPage : SettingCore.MenuGadget
    {
        internal View CreateLoadingIcon()
        {
            // Loading spinner for group headers; LoopCount -1 repeats without end, and
            // SetMinMaxFrame below limits playback to frames 10 through 30 of the animation file
            // found under the stored resource path.
            LottieAnimationView view = new LottieAnimationView(1.0f)
            {
                WidthSpecification = 40,
                HeightSpecification = 40,
                Size = new Size(40, 40),
                URL = SettingWiFiDirect.TextResources.Resources.GetPath() + "/loadingAnimation.json",
                LoopCount = -1
            };
            view.SetMinMaxFrame(10, 30);
            view.Play();

            return view;
        }

        /// <summary>
        /// Builds a vertical stack of the visibility header and the peer list; each item template
        /// call reads mScanList's width, so the field must be assigned here before any rows are
        /// realized.
        /// </summary>
        internal View CreateComponents()
        {
            Logger.Debug("+");

            View content = new()
            {
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Center,
                },

                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
            };


            TextLabel header = GetHeader();
            // Grouped list over PeerSource: each DeviceCollection is a group whose header binds
            // Title and IconOpacity, and each Peer inside it becomes a row from
            // CreateItemTemplate.
            mScanList = new CollectionView
            {
                ItemsSource = mPeerSource,
                ItemsLayouter = new LinearLayouter(),

                ItemTemplate = CreateItemTemplate(),
                GroupHeaderTemplate = new DataTemplate(() =>
                {
                    DefaultTitleItem item = new();

                    item.WidthSpecification = LayoutParamPolicies.MatchParent;
                    item.Label.SetBinding(TextLabel.TextProperty, "Title");
                    item.Label.HorizontalAlignment = HorizontalAlignment.Begin;

                    View loadingIcon = CreateLoadingIcon();
                    // IconOpacity is 1 while scanning and 0 otherwise (see SetScanningState), so
                    // the spinner shows or hides without the header being rebuilt.
                    loadingIcon.SetBinding(View.OpacityProperty, "IconOpacity");
                    item.Icon = loadingIcon;

                    return item;
                }),
                IsGrouped = true,

                ScrollingDirection = ScrollableBase.Direction.Vertical,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
                SelectionMode = ItemSelectionMode.Single,
            };
            // After each layout pass, every realized child is stretched to the list's current
            // width so rows follow resizing.
            mScanList.Relayout += (s, e) =>
            {
                foreach (var child in mScanList.Children)
                {
                    child.SizeWidth = mScanList.SizeWidth;
                }
            };

            content.Add(header);
            content.Add(mScanList);

            return content;
        }

        /// <summary>
        /// Maps Wi-Fi Direct state to list updates; states not handled here, such as Connecting or
        /// GroupOwner, change nothing.
        /// </summary>
        private void OnWFDStateChanged(object sender, WFDStateChangedEventArgs e)
        {
            Logger.Debug("State: " + e.State.ToString() + " MainPage addrees: " + this.GetHashCode().ToString());
            switch (e.State)
            {
                // if Scan is started, make the scan list empaty
                // and make the scanning icon visible
                case WFDState.Discovering:
                    ChangeScanningState(true);
                    break;

                // If the scan is finished, we need to check the state again
                // If we were connected, discover is ended because of device has been connected.
                case WFDState.Activated:
                    // Activated follows both a finished discovery and a completed disconnect; when
                    // a disconnect has set mNeedScanning, a new scan starts instead of showing the
                    // old results.
                    if (mNeedScanning)
                    {
                        StartScan();
                    }
                    else
                    {
                        UpdateDeviceList();
                        ChangeScanningState(false);
                    }
                    break;

                // If the device is connected, Connected device list will be shown.
                case WFDState.Connected:
                    ShowConnectedDevice();
                    break;

                // It it's no longer connected, or under disconnecting, set the needScanning flag as true
                // to start scanning after disconnecting.
                case WFDState.Disconnecting:
                    mNeedScanning = true;
                    break;
            }
        }

        /// <summary>
        /// Skipped while mPeerSource is null, which is the case for the StartScan call in the
        /// constructor, because the list source is only created in OnCreate.
        /// </summary>
        private void ChangeScanningState(bool isScanning)
        {
            if (mPeerSource != null)
            {
                Logger.Debug("+");
                mPeerSource.SetScanningState(isScanning);
            }
        }

        /// <summary>
        /// Icon tint per control state; Focused matches Normal, so only pressing and disabling
        /// change the colour.
        /// </summary>
        private Selector<Color> GetDefaultColorSelector()
        {
            return new Selector<Color>()
            {
                Normal = new Color("#17234D"),
                Focused = new Color("#17234D"),
                Pressed = new Color("#FF6200"),
                Disabled = new Color("#CACACA"),
            };
        }

        /// <summary>
        /// Returns a 40-by-40 icon whose image comes from the bound item's ImageUrl and whose tint
        /// follows the state selector.
        /// </summary>
        private ImageView GetApIconImageView()
        {
            ImageView view = new ImageView(new ImageViewStyle()
            {
                Color = GetDefaultColorSelector(),
            });

            view.SetBinding(ImageView.ResourceUrlProperty, "ImageUrl");

            view.WidthSpecification = 40;
            view.HeightSpecification = 40;
            return view;
        }

        private DataTemplate CreateItemTemplate()
        {
            Logger.Debug("+");
            // Each realized row binds its two labels to the Peer's Name and StateInfo and sends
            // taps to OnPeerClicked; IsSelectable is false, so taps are handled through Clicked
            // instead of list selection.
            return new DataTemplate(() =>
            {
                DefaultLinearItem view = new()
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                };
                view.Label.SetBinding(TextLabel.TextProperty, "Name");
                view.Label.HorizontalAlignment = HorizontalAlignment.Begin;

                view.SubLabel.SetBinding(TextLabel.TextProperty, "StateInfo");
                view.SubLabel.HorizontalAlignment = HorizontalAlignment.Begin;

                view.IsSelectable = false;
                view.SizeWidth = mScanList.SizeWidth;

                view.Clicked += OnPeerClicked;

                return view;
            });
        }
        /// <summary>
        /// Clears mNeedScanning only when StartDiscovery reports success; on failure the flag keeps
        /// its value, so a later Activated event retries the scan while it is true.
        /// </summary>
        private void StartScan()
        {
            Logger.Debug("+");
            if (mWifiDirect.StartDiscovery())
            {
                Logger.Debug("Discovery started");
                // Scanning list will be updated after startDiscovery has been called.
                mNeedScanning = false;
                ChangeScanningState(true);
            }
            Logger.Debug("-");
        }

        /// <summary>
        /// Pulls the latest scan results into the single peer group; an exception from fetching or
        /// showing them is logged and not rethrown.
        /// </summary>
        private void UpdateDeviceList()
        {
            Logger.Debug("+");
            try
            {
                List<Peer> scanResult = mWifiDirect.GetScanResult();
                mPeerSource.ShowDiscoveredPeers(scanResult);
            }
            catch (Exception e)
            {
                Logger.Debug("Exception " + e.Message);
            }
        }

        private void ShowConnectedDevice()
        {
            Logger.Debug("+");
            List<Peer> connectedDevices = mWifiDirect.GetConnectedDevices();
            // As in ChangeScanningState, a state event before OnCreate has no list to fill.
            mPeerSource?.ShowConnectedPeer(connectedDevices);
        }

        /// <summary>
        /// Fills the localized visibility message's format placeholder with this device's name,
        /// read from mWifiDirect, which the constructor has already created.
        /// </summary>
        private TextLabel GetHeader()
        {
            Logger.Debug("+");
            string message = NUIGadgetResourceManager.GetString("IDS_WIFI_BODY_YOUR_DEVICE_HPS_IS_CURRENTLY_VISIBLE_TO_NEARBY_DEVICES");
            string visibilityHeader = String.Format(message, mWifiDirect.getDeviceName());
            return new TextLabel(visibilityHeader);
        }

        /// <summary>
        /// Sender is the DefaultLinearItem built by CreateItemTemplate and its BindingContext is
        /// the Peer bound to that row; a connected peer is disconnected, any other is asked to
        /// connect.
        /// </summary>
        private void OnPeerClicked(object? sender, ClickedEventArgs e)
        {
            Logger.Debug("this: " + this.GetHashCode().ToString());
            DefaultLinearItem item = (DefaultLinearItem)sender;
            Peer peer = item.BindingContext as Peer;

            Logger.Info("Name: " + peer.Name + " Address: " + peer.Address);
            if (!peer.IsConnected())
            {
                Logger.Debug("Devices is not already connected.");
                peer.Connect();
            }
            else
            {
                Logger.Debug("Disconnect");
                peer.Disconnect();
            }
        }
        private WiFiDirect mWifiDirect = null;
        /// <summary>
        /// mPeerSource and mScanList are only set by OnCreate and CreateComponents, so
        /// ChangeScanningState and ShowConnectedDevice, which can run earlier from state events,
        /// check mPeerSource for null.
        /// </summary>
        private PeerSource mPeerSource = null;
        private CollectionView? mScanList;
        /// <summary>
        /// True when a discovery should start at the next Activated state; set by the constructor
        /// and on Disconnecting, cleared by a successful StartScan.
        /// </summary>
        private bool mNeedScanning = false;


        /// <summary>
        ///  Return the title of your gadget.
        /// </summary>
        public override string ProvideTitle() => NUIGadgetResourceManager.GetString("IDS_WIFI_BODY_WI_FI_DIRECT_ABB");

        protected override void OnCustomizationUpdate(IEnumerable<SettingCore.MenuCustomizationItem> items)
        {
            Logger.Debug($"{nameof(MainPage)} got customization with {items.Count()} items. Recreating view.");

            // recreate view to reflect customization.
            CreateComponents();
        }

        /// <summary>
        /// Runs before OnCreate, so activation and the first discovery request happen before any
        /// view or PeerSource exists, and state events arriving now cannot fill a list.
        /// </summary>
        public MainPage() : base(NUIGadgetType.Normal)
        {
            Logger.Debug("+");
            mWifiDirect = new WiFiDirect();
            mNeedScanning = true;
            // Subscribing before Activate means state events raised from Activate onward reach
            // OnWFDStateChanged.
            mWifiDirect.WFDStateChanged += OnWFDStateChanged;
            mWifiDirect.Activate();

            try
            {
                bool isDiscoverable = mWifiDirect.IsDiscoverable();
                if (isDiscoverable)
                {
                    Logger.Debug("Discoverable");
                }
                else
                {
                    Logger.Debug("Not Discoverable");
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Exception: " + e.Message);
            }

            // Stores this gadget's resource directory so CreateLoadingIcon can locate its
            // animation file later.
            SettingWiFiDirect.TextResources.Resources.SetPath(GetResourcePath(""));

            StartScan();
        }

        protected override View OnCreate()
        {
            Logger.Debug("MainPage: " + this.GetHashCode().ToString());

            // Always call the base class first.
            base.OnCreate();

            // Must precede new PeerSource(), whose constructor reads the group titles through this
            // static.
            ResourceManager.TextResourceManager = this;
            mPeerSource = new PeerSource();
            // Header spinner starts visible, since the constructor has already requested
            // discovery.
            ChangeScanningState(true);

            return CreateComponents();
        }

        protected override void OnDestroy()
        {
            Logger.Debug("+");
            base.OnDestroy();
        }

        ~MainPage()
        {
            Logger.Debug("+");
        }
    }
}
