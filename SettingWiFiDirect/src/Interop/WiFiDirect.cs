/*
 * Declares P/Invoke bindings that load the native Wi-Fi Direct shared library and expose its
 * initialize and deinitialize entry points as static methods returning the native int result
 * unchanged.
 */
using System.Runtime.InteropServices;

using Tizen.Network.WiFiDirect;

namespace Interop
{
    internal static class Libraries
    {
        /// <summary>
        /// Shared library name that both DllImport attributes below resolve when first called.
        /// </summary>
        public const string WiFiDirect = "libwifi-direct.so.1";
    }

    internal static class WiFiDirect
    {
        /// <summary>
        /// Initializes WiFiDirect service
        /// </summary>
        [DllImport(Libraries.WiFiDirect, EntryPoint = "wifi_direct_initialize")]
        internal static extern int Initialize();

        /// <summary>
        /// Deinitialize WiFiDirect service
        /// </summary>
        [DllImport(Libraries.WiFiDirect, EntryPoint = "wifi_direct_deinitialize")]
        internal static extern int Deinitialize();
    }
}
