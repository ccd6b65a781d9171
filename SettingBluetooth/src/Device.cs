using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SettingBluetooth
{
    /// <summary>
    /// The model of one device list item: the device it stands for, whether it is connected, and
    /// whether it is registered (paired). The item shows the name and the connection.
    /// </summary>
    internal class Device : INotifyPropertyChanged
    {
        private bool connected;
        private bool registered;

        internal Device(BtDevice btDevice)
        {
            BtDevice = btDevice;
            connected = btDevice.IsA2dpConnected || btDevice.IsHidConnected;
            registered = btDevice.IsPaired;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public BtDevice BtDevice { get; }

        public string Address => BtDevice.Address;

        public string Name => BtDevice.Name;

        public bool Connected
        {
            get => connected;
            set => Set(ref connected, value);
        }

        public bool Registered
        {
            get => registered;
            set => Set(ref registered, value);
        }

        private void Set(ref bool field, bool value, [CallerMemberName] string name = null)
        {
            if (field != value)
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
