// Stand-in for the settings framework's dialogs: instead of the framework's rounded popup, an
// AlertDialog with the header, the body and the given buttons, on a page pushed on the default
// window's navigator; the caller's buttons close it by popping that navigator.
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingCore
{
    public class RoundedDialogPage : Page
    {
        public static void ShowAlertDialog(string header, string body, IEnumerable<View> buttons)
        {
            var page = new RoundedDialogPage();
            page.Add(new AlertDialog { Title = header, Message = body, Actions = buttons });
            NUIApplication.GetDefaultWindow().GetDefaultNavigator().Push(page);
        }
    }
}
