/*
 * Checks that CODisturbersList objects to a critical operation when any member does, and passes
 * the start and end notices to every member in order. A disturber that records its calls stands in
 * for the members.
 */
using System.Collections.Generic;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class CriticalOperationTests
    {
        class Disturber : ICODisturberManaged
        {
            public bool Disturbing;
            public readonly List<string> Calls = new List<string>();

            public bool isDisturbing(CriticalOperationType coType) { return Disturbing; }
            public void onCOInitiated(CriticalOperationType coType) { Calls.Add("initiated"); }
            public void onCOFinalized(CriticalOperationType coType) { Calls.Add("finalized"); }
        }

        [Fact]
        public void AnyDisturberObjectsAndAllHearOfTheOperation()
        {
            var quiet = new Disturber();
            var loud = new Disturber { Disturbing = true };
            var list = new CODisturbersList { quiet };
            // CriticalOperationType has no named members, so its default value serves as the
            // operation.
            var operation = default(CriticalOperationType);

            // A list holding only a quiet member does not object, but one disturbing member added
            // to it is enough to make it object.
            Assert.False(list.isDisturbing(operation));
            list.Add(loud);
            Assert.True(list.isDisturbing(operation));

            list.notifyCOInitiated(operation);
            list.notifyCOFinalized(operation);
            Assert.Equal(new[] { "initiated", "finalized" }, quiet.Calls);
            Assert.Equal(new[] { "initiated", "finalized" }, loud.Calls);
        }
    }
}
