using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Threading;

namespace PluginsManager
{
    /// <summary>
    /// Raises change notifications on the context captured by Init, so the collection can be
    /// changed from other threads.
    /// </summary>
    public class MTObservableCollection<T> : ObservableCollection<T>
    {
        SynchronizationContext dispatcher;
        /// <summary>
        /// Must be called on the UI thread before the first change; otherwise dispatcher is null
        /// and every notification throws.
        /// </summary>
        public void Init()
        {
            dispatcher = SynchronizationContext.Current;
        }

        // Changes are made on the captured context too, and their notices are sent before the next
        // change, so a reader there never sees the list change under it or a notice of a stale index.
        protected override void InsertItem(int index, T item) { dispatcher.Send(delegate { base.InsertItem(index, item); }, null); }
        protected override void SetItem(int index, T item) { dispatcher.Send(delegate { base.SetItem(index, item); }, null); }
        protected override void RemoveItem(int index) { dispatcher.Send(delegate { base.RemoveItem(index); }, null); }
        protected override void MoveItem(int oldIndex, int newIndex) { dispatcher.Send(delegate { base.MoveItem(oldIndex, newIndex); }, null); }
        protected override void ClearItems() { dispatcher.Send(delegate { base.ClearItems(); }, null); }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            dispatcher.Send(delegate { base.OnCollectionChanged(e); }, e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            dispatcher.Send(delegate { base.OnPropertyChanged(e); }, e);
        }
    }
}
