using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Apps.Models;
using Tizen;
using Tizen.Applications;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace Apps.ViewModels
{
    /// <summary>
    /// The app list the grid and the picker show, with the commands for removal, selection and
    /// handing the picked apps on.
    /// </summary>
    internal class AppViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<AppInfoModel> appListSource = new ObservableCollection<AppInfoModel>();
        private bool isAppsSelected;

        public AppViewModel()
        {
            AppRemoveCommand = new Command(OnAppRemove);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised by AppsSelectedCommand with the IDs of the ticked apps.</summary>
        public event EventHandler<List<string>> AppsSelected;

        /// <summary>The apps shown; reports each insert and removal.</summary>
        public ObservableCollection<AppInfoModel> AppListSource
        {
            get => appListSource;
            private set
            {
                appListSource = value;
                OnPropertyChanged(nameof(AppListSource));
            }
        }

        /// <summary>Executed with an item; uninstalls the item's package.</summary>
        public Command AppRemoveCommand { get; }

        /// <summary>Executed with the picker's SelectionChangedEventArgs.</summary>
        public Command SelectionChangedCommand { get; private set; }

        /// <summary>Raises AppsSelected with the ticked app IDs.</summary>
        public Command AppsSelectedCommand { get; private set; }

        /// <summary>True while at least one app is ticked.</summary>
        public bool IsAppsSelected
        {
            get => isAppsSelected;
            set
            {
                if (isAppsSelected != value)
                {
                    isAppsSelected = value;
                    OnPropertyChanged(nameof(IsAppsSelected));
                }
            }
        }

        /// <summary>Replaces the list with the given apps, in the order given.</summary>
        public void CreateData(IEnumerable<ApplicationInfo> appList)
        {
            AppListSource = new ObservableCollection<AppInfoModel>(appList.Select(app => new AppInfoModel(app)));
        }

        /// <summary>Inserts an app before the first one whose label sorts after its own.</summary>
        public void InsertApp(ApplicationInfo appInfo)
        {
            int index = 0;
            while (index < AppListSource.Count && Comparer<string>.Default.Compare(AppListSource[index].Name, appInfo.Label) <= 0)
            {
                index++;
            }
            AppListSource.Insert(index, new AppInfoModel(appInfo));
        }

        public void RemoveApp(string appId)
        {
            var item = AppListSource.FirstOrDefault(app => app.ApplicationId == appId);
            if (item != null)
            {
                AppListSource.Remove(item);
            }
        }

        /// <summary>Sets up the picker's commands with nothing ticked.</summary>
        public void CreateSelectModeFields()
        {
            SelectionChangedCommand = new Command(OnSelectionChanged);
            AppsSelectedCommand = new Command(OnAppsSelected);
            IsAppsSelected = false;
            OnPropertyChanged(nameof(SelectionChangedCommand));
            OnPropertyChanged(nameof(AppsSelectedCommand));
        }

        private void OnAppRemove(object item)
        {
            var app = (AppInfoModel)item;
            Log.Info("AppsApplication", "Uninstalling " + app.PackageId);
            if (!PackageManager.Uninstall(app.PackageId))
            {
                Log.Error("AppsApplication", "Uninstall request failed for " + app.PackageId);
            }
        }

        private void OnSelectionChanged(object parameter)
        {
            var current = ((SelectionChangedEventArgs)parameter).CurrentSelection;
            foreach (var app in AppListSource)
            {
                app.IsSelected = current.Contains(app);
            }
            IsAppsSelected = current.Count > 0;
        }

        private void OnAppsSelected()
        {
            AppsSelected?.Invoke(this, AppListSource.Where(app => app.IsSelected).Select(app => app.ApplicationId).ToList());
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
