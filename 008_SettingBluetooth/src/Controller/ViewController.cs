using Tizen;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingBluetooth.Controller
{
    /// <summary>
    /// ViewController is a class that is responsible to translate the actual value to visible actions.
    /// </summary>
    internal class ViewController
    {
        /// <summary>
        /// Holds no state; the constructor does nothing.
        /// </summary>
        public ViewController()
        {

        }
    }
}
