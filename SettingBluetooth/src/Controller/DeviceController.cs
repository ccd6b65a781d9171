using Tizen.NUI.Components;
using Tizen;
using SelectionChangedEventArgs = Tizen.NUI.Components.SelectionChangedEventArgs;

namespace SettingBluetooth.Controller
{
    /// <summary>
    /// DeviceController class is the class which is responsible to implement the callback for DeviceViewSelectionChanged.
    /// 'DeviceViewSelectionChanged' is a callback function which is called when the selection in the device list changes.
    /// </summary>
    internal static class DeviceController
    {
        /// <summary>
        /// 'DeviceViewSelectionChanged' is the callback which is called when user selects a device in the list.
        /// </summary>
        /// <remarks>
        /// Previously selected devices are marked as not connected; newly selected devices are marked as connected and registered.
        /// </remarks>
        /// <param name="obj"></param>
        /// <param name="ev"></param>
        internal static void DeviceViewSelectionChanged(object obj, SelectionChangedEventArgs ev)
        {
            Log.Debug(Program.LogTag, "DeviceViewSelectionChanged");
            // Previous selections are cleared before current ones are set, so a device in both
            // lists ends up Connected.
            foreach (object? previous in ev.PreviousSelection)
            {
                // A null entry ends the loop, so items after it are not processed.
                if (previous == null)
                    break;
                if (previous is Device d)
                {
                    d.Connected = false;
                }
            }
            foreach (object? current in ev.CurrentSelection)
            {
                if (current == null)
                    break;
                // Items that are not Device are ignored. Registered is only set here, never
                // cleared.
                if (current is Device d)
                {
                    Log.Debug(Program.LogTag, "Name: " + d.Name);
                    d.Connected = true;
                    d.Registered = true;
                }
            }
        }
    }



}
