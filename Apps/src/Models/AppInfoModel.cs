using System.ComponentModel;
using Tizen.Applications;
using Tizen.NUI.Binding;

namespace Apps.Models
{
    /// <summary>
    /// One app of the grid: what the item templates bind (Name, IconUrl, IsSelected,
    /// AppSelectCommand) and the IDs the view model needs.
    /// </summary>
    internal class AppInfoModel : INotifyPropertyChanged
    {
        private bool isSelected;

        public AppInfoModel(ApplicationInfo appInfo)
        {
            Name = appInfo.Label;
            IconUrl = appInfo.IconPath;
            ApplicationId = appInfo.ApplicationId;
            PackageId = appInfo.PackageId;
            AppSelectCommand = new Command(OnAppSelected);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public string IconUrl { get; }

        public string ApplicationId { get; }

        public string PackageId { get; }

        /// <summary>Whether the app is ticked in the picker.</summary>
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        /// <summary>Executed with the item when it is tapped; sends a launch request for the app.</summary>
        public Command AppSelectCommand { get; }

        private void OnAppSelected(object item)
        {
            Tizen.Log.Info("AppsApplication", "Launching " + ApplicationId);
            AppControl.SendLaunchRequest(new AppControl() { ApplicationId = ApplicationId });
        }
    }
}
