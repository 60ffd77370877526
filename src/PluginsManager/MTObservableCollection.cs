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

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            dispatcher.Post(delegate { base.OnCollectionChanged(e); }, e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            dispatcher.Post(delegate { base.OnPropertyChanged(e); }, e);
        }
    }
}
