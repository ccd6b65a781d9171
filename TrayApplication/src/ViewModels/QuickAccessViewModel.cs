/*
 * Builds the data the quick-access row binds to: a background colour and one AppItemViewModel for
 * each installed app whose id is in Resources.QuickAccessAppIds. Both are set at construction and
 * again on every platform theme change, and each set raises PropertyChanged so the bound view
 * refreshes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Tizen.Applications;
using Tizen.NUI;
using TrayApplication.Common;

namespace TrayApplication.ViewModels
{
    /// <summary>
    /// The quick-access row: the installed apps of Resources.QuickAccessAppIds.
    /// </summary>
    public class QuickAccessViewModel : INotifyPropertyChanged
    {
        private Color backgroundColor;
        private List<object> buttonsInfo;

        public QuickAccessViewModel()
        {
            ThemeManager.ThemeChanged += (sender, e) => Update();
            Update();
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
        /// Callers cannot await this async void method, so the colour changes at once and the list
        /// changes only when the installed apps arrive. The row keeps the installed apps' order,
        /// not the order of QuickAccessAppIds, and ids that are not installed are left out.
        /// </summary>
        private async void Update()
        {
            BackgroundColor = Resources.QuickAccessBackgroundColor;
            ButtonsInfo = (await ApplicationManager.GetInstalledApplicationsAsync())
                .Where(app => Resources.QuickAccessAppIds.Contains(app.ApplicationId))
                .Select(app => (object)new AppItemViewModel(app.ApplicationId, app.Label, app.IconPath))
                .ToList();
        }
    }
}
