using System.Collections.Generic;
using System.Threading;
using PluginsManager;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class CrossThreadCollectionTests
    {
        class QueuedContext : SynchronizationContext
        {
            public readonly Queue<(SendOrPostCallback, object)> Posted = new Queue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state) { Posted.Enqueue((d, state)); }

            public void RunAll()
            {
                while (Posted.Count > 0)
                {
                    var (callback, state) = Posted.Dequeue();
                    callback(state);
                }
            }
        }

        [Fact]
        public void ChangesReachHandlersThroughTheCapturedContext()
        {
            var context = new QueuedContext();
            var collection = new MTObservableCollection<int>();
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                collection.Init();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            int changes = 0;
            var properties = new List<string>();
            collection.CollectionChanged += (s, e) => changes++;
            ((System.ComponentModel.INotifyPropertyChanged)collection).PropertyChanged += (s, e) => properties.Add(e.PropertyName);

            collection.Add(1);
            Assert.Equal(0, changes);

            context.RunAll();
            Assert.Equal(1, changes);
            Assert.Equal(new[] { "Count", "Item[]" }, properties);
        }
    }
}
