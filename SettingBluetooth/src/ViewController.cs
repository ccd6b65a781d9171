/*
 * Declares ViewController, an empty class that has only a parameterless constructor.
 */
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.Network.Bluetooth;

namespace SettingBluetooth
{
    class ViewController
    {
        public ViewController()
        {

        }
    }
}
