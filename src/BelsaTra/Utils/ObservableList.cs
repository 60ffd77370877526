using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace BelsaTra.Utils
{
    /// <summary>
    /// Observable collection whose whole content can be replaced at once.
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Replaces the content with a copy of the items, then raises a single Reset, so handlers
        /// never see the list empty or half filled. The items may be this list itself.
        /// </summary>
        public void SetAll(IEnumerable<T> items)
        {
            CheckReentrancy();

            var newItems = items.ToList();
            Items.Clear();
            newItems.ForEach(Items.Add);

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
