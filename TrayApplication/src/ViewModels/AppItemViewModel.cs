using System.Windows.Input;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.Binding;
using TrayApplication.Common;

namespace TrayApplication.ViewModels
{
    /// <summary>
    /// One icon of the tray or the quick-access row: an installed app.
    /// </summary>
    public class AppItemViewModel
    {
        public AppItemViewModel(string appId, string name, string iconUrl)
        {
            AppId = appId;
            Name = name;
            IconUrl = iconUrl;
            IconBackgroundColor = Resources.IconBackgroundColor;
            AppSelectCommand = new Command(OpenApp);
        }

        public string AppId { get; }

        public string Name { get; }

        public string IconUrl { get; }

        public Color IconBackgroundColor { get; }

        /// <summary>
        /// Sends the launch request that opens the app.
        /// </summary>
        public ICommand AppSelectCommand { get; }

        private void OpenApp()
        {
            AppControl.SendLaunchRequest(new AppControl { ApplicationId = AppId, Operation = AppControlOperations.Default });
            Tizen.Log.Info(NUIApplication.Tag, "Launched " + AppId);
        }
    }
}
