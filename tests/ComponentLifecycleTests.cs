/*
 * Checks the defaults an ITormeraComponent gets when it implements nothing. Each call returns
 * without throwing, business-logic setup reports true, startUp's result is already complete, and
 * no thread-safe operations are given.
 */
using System;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class ComponentLifecycleTests
    {
        class PlainComponent : ITormeraComponent
        {
        }

        [Fact]
        public void AComponentThatOverridesNothingGetsTheDefaults()
        {
            var component = new PlainComponent();

            component.setAudioCore(IntPtr.Zero);
            component.initializeComponent(null);
            component.getInterfaces(new InterfacesCollector());
            Assert.True(component.initializeBussinessLogic(null));
            Assert.True(component.startUp().IsCompleted);
            Assert.Null(component.getComponentThreadSafeOperations());
            component.uninitializeComponent();
        }
    }
}
