/*
 * Checks BindableObject's change notices through a subclass whose Name setter also names two
 * dependents and which records each AfterPropertyChanged call. The tests cover raising a notice
 * only on a real change, naming a property from a lambda, the null name of a notice for all
 * properties, cached event args, and one delayed notice for a burst.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class ChangeNotificationTests
    {
        class Sample : BindableObject
        {
            string name;
            public string Name
            {
                get { return name; }
                // Label and Length are only names passed along; Sample declares no such
                // properties.
                set { SetAndNotify(ref name, value, "Name", "Label", "Length"); }
            }

            public readonly List<string> AfterChanged = new List<string>();
            protected override void AfterPropertyChanged(string propertyName) { AfterChanged.Add(propertyName); }

            public void NotifyName() { Notify(() => Name); }
            public void RaiseAll() { NotifyAll(); }
            public void Debounce(double seconds) { DelayNotify(seconds, "Name"); }
        }

        [Fact]
        public void SetAndNotifyRaisesOnlyOnRealChangeAndNamesDependentsAfter()
        {
            var sample = new Sample();
            var names = Changes.Record(sample);

            // null equals the field's starting value, so no notice is raised.
            sample.Name = null;
            Assert.Empty(names);

            // The repeated equal value raises nothing, which leaves Name followed by its
            // dependents in the listed order.
            sample.Name = "a";
            sample.Name = "a";
            Assert.Equal(new[] { "Name", "Label", "Length" }, names);
        }

        [Fact]
        public void NotifyNamesThePropertyOfTheExpressionAndRunsAfterPropertyChangedWithoutSubscribers()
        {
            var sample = new Sample();
            // AfterPropertyChanged runs even before anyone subscribes.
            sample.NotifyName();
            Assert.Equal(new[] { "Name" }, sample.AfterChanged);

            var names = Changes.Record(sample);
            sample.NotifyName();
            Assert.Equal(new[] { "Name" }, names);
        }

        [Fact]
        public void NotifyAllSendsANullName()
        {
            var sample = new Sample();
            var names = Changes.Record(sample);

            sample.RaiseAll();

            Assert.Equal(new string[] { null }, names);
        }

        [Fact]
        public void EventArgsAreCachedPerNameAndRejectAnEmptyName()
        {
            // The same name gives the same instance, and empty or null names throw
            // ArgumentException.
            Assert.Same(BindableObject.GetPropertyChangedEventArgs("Name"), BindableObject.GetPropertyChangedEventArgs("Name"));
            Assert.Throws<ArgumentException>(() => BindableObject.GetPropertyChangedEventArgs(""));
            Assert.Throws<ArgumentException>(() => BindableObject.GetPropertyChangedEventArgs(null));
        }

        [Fact]
        public void DelayNotifySendsOneNoticeForABurst()
        {
            var sample = new Sample();
            int count = 0;
            sample.PropertyChanged += (s, e) => Interlocked.Increment(ref count);

            // Three calls, each within 0.2 s of the last, should give one notice; the extra 400 ms
            // sleep leaves time for any second notice to show up.
            sample.Debounce(0.2);
            sample.Debounce(0.2);
            sample.Debounce(0.2);

            Assert.True(SpinWait.SpinUntil(() => count > 0, 5000));
            Thread.Sleep(400);
            Assert.Equal(1, count);
        }
    }
}
