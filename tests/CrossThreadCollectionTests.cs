/*
 * Checks that MTObservableCollection raises its change events through the SynchronizationContext
 * that was current when Init ran, even when items are added on another thread.
 */
using System.Collections.Generic;
using System.Threading;
using PluginsManager;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class CrossThreadCollectionTests
    {
        class CountingContext : SynchronizationContext
        {
            public int Sent;

            /// <summary>
            /// Send runs the callback at once on the caller's thread and counts it, which keeps the
            /// test synchronous.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) { Sent++; d(state); }
        }

        [Fact]
        public void ChangesReachHandlersThroughTheCapturedContext()
        {
            var context = new CountingContext();
            var collection = new MTObservableCollection<int>();
            var previous = SynchronizationContext.Current;
            // The counting context is installed only around Init and then restored, so the
            // collection must capture it there.
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                collection.Init();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            var countsSeen = new List<int>();
            var properties = new List<string>();
            collection.CollectionChanged += (s, e) => countsSeen.Add(collection.Count);
            ((System.ComponentModel.INotifyPropertyChanged)collection).PropertyChanged += (s, e) => properties.Add(e.PropertyName);

            var worker = new Thread(() => { collection.Add(1); collection.Add(2); });
            worker.Start();
            worker.Join();

            // Handlers see Count 1 and then 2, and each add raises Count and then Item[].
            Assert.Equal(new[] { 1, 2 }, countsSeen);
            Assert.NotEqual(0, context.Sent);
            Assert.Equal(new[] { "Count", "Item[]", "Count", "Item[]" }, properties);
        }
    }
}
