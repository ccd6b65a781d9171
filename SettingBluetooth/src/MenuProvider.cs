using SettingCore;

namespace SettingBluetooth
{
    public class MenuProvider : SettingMenuProvider
    {
        public static string Bluetooth = "Bluetooth";

        public override SettingMenu[] Provide()
        {
            // One menu entry, under the Bluetooth name, that opens the Bluetooth page.
            return new SettingMenu[] {
                new SettingMenu(Bluetooth, 10, typeof(SettingBluetooth))
            };
        }
    }
}
