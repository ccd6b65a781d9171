using Tizen.NUI.BaseComponents;

namespace SettingWiFiDirect
{
    /// <summary>
    /// Carries the changed state of a Wi-Fi Direct (WFD) connection.
    /// </summary>
    /// <since_tizen> 11 </since_tizen>
    internal class WFDStateChangedEventArgs
    {
        /// <summary>
        /// Carries the already converted WFDState, not the Tizen WiFiDirectState.
        /// </summary>
        internal WFDStateChangedEventArgs(WFDState state)
        {
            State = state;
        }

        /// <summary>
        /// Refer to the WFDState enumeration.
        /// </summary>
        internal WFDState State { get; set; }
    }
}
