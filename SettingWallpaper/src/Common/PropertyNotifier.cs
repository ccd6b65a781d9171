/*
 * Base for bindable objects. SetProperty stores a new value and raises PropertyChanged with the
 * caller's property name, but only when object.Equals reports a difference.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SettingWallpaper.Common
{
    /// <summary>
    /// This class notifies property changed event
    /// </summary>
    class PropertyNotifier : INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChangedEvent
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Returning false here skips both the store and the event, so equal assignments raise
            // no redundant notifications.
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
