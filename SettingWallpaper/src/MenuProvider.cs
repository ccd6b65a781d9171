/*
 * Gives the settings menu one entry, under the Wallpaper name with a score of 10, that opens
 * MainPage.
 */
using SettingCore;

namespace SettingWallpaper
{
    /// <summary>
    /// Registers the wallpaper page
    /// </summary>
    public class MenuProvider : SettingMenuProvider
    {
        public static string Wallpaper = "Wallpaper";

        public override SettingMenu[] Provide()
        {
            return new SettingMenu[] {
                new SettingMenu(Wallpaper, Score: 10, typeof(MainPage)),
            };
        }
    }
}
