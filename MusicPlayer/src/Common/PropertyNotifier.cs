using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MusicPlayer.Common
{
    /// <summary>
    /// Base of the models and view models the views bind to: a change of a value raises
    /// PropertyChanged with the property's name.
    /// </summary>
    internal class PropertyNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
