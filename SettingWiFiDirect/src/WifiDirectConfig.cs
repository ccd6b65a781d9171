/*
 * Holds fixed tuning constants plus two enums describing peer states and overall Wi-Fi Direct
 * states.
 */
namespace SettingWiFiDirect
{
    static class WifiDirectConfig
    {
        internal const string PeerDeviceName = "TizenRPI4_WFD";

        internal const int DiscoveryTime = 10;
        internal const int DelayTime = 2000;
        internal const int DiscoverDelayTime = 1000;
        internal const int StartDiscoveryDelayTime = 10000;
        internal const int CancelDiscoveryDelayTime = 5000;
        internal const int DisconnectDelayTime = 7000;
        internal const int ConnectDelayTime = 6000;
        internal const int PeerWaitCounter = 15;
        internal const int ConnectionWaitCounter = 8;
        internal const int DiscoveryWaitCounter = 5;
        internal const int LostWaitCounter = 50;
    }
    /// <summary>
    /// Unknown is -1, so the rest count from 0: Connecting is 0 through Disconnected at 3.
    /// </summary>
    public enum PeerState
    {
        Unknown = -1,
        Connecting,
        Connected,
        Disconnecting,
        Disconnected
    }
    /// <summary>
    /// Values run from Deactivated 0 to GroupOwner 8; MainPage reacts only to Discovering,
    /// Activated, Connected and Disconnecting.
    /// </summary>
    public enum WFDState
    {
        Deactivated = 0,
        Deactivating,
        Activating,
        Activated,
        Discovering,
        Connecting,
        Disconnecting,
        Connected,
        GroupOwner
    }
}
