/*
 * Declares native bindings to the vconf library's bool getter and setter, both taking a key path
 * and returning the native int status code.
 */
using System.Runtime.InteropServices;

internal static class Interop
{
    internal static class Vconf
    {
        [DllImport("libvconf.so.0", EntryPoint = "vconf_get_bool")]
        internal static extern int GetVconfBool(string key, out bool value);

        [DllImport("libvconf.so.0", EntryPoint = "vconf_set_bool")]
        internal static extern int SetVconfBool(string key, bool value);
    }
}
