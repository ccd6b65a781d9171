/*
 * Registers the three accessibility pages with the settings framework. Each entry pairs a menu
 * path, which NavigateTo also uses, with a score and the gadget type that builds that page.
 */
using SettingCore;

namespace SettingAccessibility
{
    public class MenuProvider : SettingMenuProvider
    {
        public static string TalkBack = "TalkBack";
        public static string TalkBack_Language = "TalkBack.Language";
        public static string TalkBack_StatusBar = "TalkBack.StatusBar";

        public override SettingMenu[] Provide()
        {
            return new SettingMenu[] {
                new SettingMenu(TalkBack, Score: 70, typeof(SettingAccessibility)),
                new SettingMenu(TalkBack_Language, Score: 20, typeof(LanguageMenu)),
                new SettingMenu(TalkBack_StatusBar, Score: 20, typeof(StatusBarMenu)),
            };
        }
    }
}
