/*
 * Registers one settings menu entry, named by the WiFiDirect string and given the value -11, that
 * opens MainPage.
 */
using SettingCore;
using Tizen.NUI.Components;

namespace SettingWiFiDirect
{
    public class MenuProvider : SettingMenuProvider
    {
        public static  string WiFiDirect = "WiFi-Direct";

        public override SettingCore.SettingMenu[] Provide()
        {
            return new SettingMenu[] {
                new SettingMenu(WiFiDirect, -11, typeof(MainPage))
            };
        }
    }
}
