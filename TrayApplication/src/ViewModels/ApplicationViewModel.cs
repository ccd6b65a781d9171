using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.Binding;
using TrayApplication.Common;

namespace TrayApplication.ViewModels
{
    /// <summary>
    /// The tray apps: as many installed apps as fit, then the apps grid as the last icon.
    /// </summary>
    public class ApplicationViewModel : INotifyPropertyChanged
    {
        private int iconCount;
        private Color backgroundColor;
        private List<object> buttonsInfo;

        public ApplicationViewModel(int count)
        {
            AppRemoveCommand = new Command(RemoveApp);
            ThemeManager.ThemeChanged += OnThemeChanged;
            UpdateViewModel(count);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Color BackgroundColor
        {
            get => backgroundColor;
            private set
            {
                backgroundColor = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BackgroundColor)));
            }
        }

        /// <summary>
        /// The icons' items; a new list on each change, as the view empties the one it replaces.
        /// </summary>
        public List<object> ButtonsInfo
        {
            get => buttonsInfo;
            private set
            {
                buttonsInfo = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonsInfo)));
            }
        }

        /// <summary>
        /// Takes the given item's app off the tray for good; the app stays installed.
        /// </summary>
        public ICommand AppRemoveCommand { get; }

        /// <summary>
        /// Fills the tray with count icons at most: count - 1 apps and the apps grid.
        /// </summary>
        public async void UpdateViewModel(int count)
        {
            iconCount = count;
            BackgroundColor = Resources.TrayBackgroundColor;
            var removed = File.Exists(Resources.GetRemovedAppsFile()) ? File.ReadAllLines(Resources.GetRemovedAppsFile()) : new string[0];
            var installed = (await ApplicationManager.GetInstalledApplicationsAsync()).ToList();
            var items = installed
                .Where(app => !app.IsNoDisplay && app.ApplicationId != Resources.AppsGridAppId && !Resources.QuickAccessAppIds.Contains(app.ApplicationId) && !removed.Contains(app.ApplicationId))
                .Take(Math.Max(count - 1, 0))
                .Select(app => (object)new AppItemViewModel(app.ApplicationId, app.Label, app.IconPath))
                .ToList();
            var appsGrid = installed.FirstOrDefault(app => app.ApplicationId == Resources.AppsGridAppId);
            items.Add(new AppItemViewModel(Resources.AppsGridAppId, appsGrid?.Label ?? "Apps", appsGrid?.IconPath));
            ButtonsInfo = items;
        }

        private void RemoveApp(object item)
        {
            var app = (AppItemViewModel)item;
            File.AppendAllLines(Resources.GetRemovedAppsFile(), new[] { app.AppId });
            Tizen.Log.Info(NUIApplication.Tag, "Removed from the tray: " + app.AppId);
            UpdateViewModel(iconCount);
        }

        private void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateViewModel(iconCount);
        }
    }
}
