using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MusicPlayer.Models
{
    /// <summary>
    /// The items of a list the views show; a list bound to it follows its changes.
    /// </summary>
    internal class ListViewModel<T> : ObservableCollection<T>
    {
        public ListViewModel()
        {
        }

        public ListViewModel(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Replaces all items, with one change notification.
        /// </summary>
        public void Reload(IEnumerable<T> items)
        {
            Items.Clear();
            foreach (T item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
