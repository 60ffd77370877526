/*
 * Checks RelayCommand, its typed and array forms, and the commands CmfCommandFactory builds. The
 * commands are called through ICommand where the test needs to pass object parameters. Commands
 * without an action or predicate are enabled and do nothing, and typed commands refuse parameters
 * of another type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class CommandTests
    {
        [Fact]
        public void RelayCommandRunsItsActionWhenAllowed()
        {
            int runs = 0;
            bool allowed = false;
            // The predicate is read at each CanExecute call, so changing allowed changes the
            // answer. This untyped command ignores the parameter.
            ICommand command = new RelayCommand(() => runs++, () => allowed);

            Assert.False(command.CanExecute(null));
            allowed = true;
            Assert.True(command.CanExecute(null));
            command.Execute("ignored");
            Assert.Equal(1, runs);
        }

        [Fact]
        public void CommandsWithoutActionOrPredicateAreEnabledNoOps()
        {
            ICommand plain = new RelayCommand();
            ICommand typed = new RelayCommand<string>();

            Assert.True(plain.CanExecute(null));
            Assert.True(typed.CanExecute("x"));
            plain.Execute(null);
            typed.Execute("x");
        }

        [Fact]
        public void TypedCommandRefusesAndIgnoresParametersOfAnotherType()
        {
            var received = new List<string>();
            ICommand command = new RelayCommand<string>(received.Add, s => true);

            // null is refused too, and Execute with a refused parameter does nothing, so only
            // "yes" is received.
            Assert.False(command.CanExecute(5));
            Assert.False(command.CanExecute(null));
            command.Execute(5);
            command.Execute(null);
            command.Execute("yes");

            Assert.Equal(new[] { "yes" }, received);
        }

        [Fact]
        public void ArrayCommandPassesTheItemsAsAnArray()
        {
            int[] received = null;
            // CanExecute(1) passes one item and fails Length > 1, while CanExecute(1, 2) passes
            // two. Execute takes a List, which arrives as an int array.
            var command = new RelayArrayCommand<int>((int[] items) => received = items, (int[] items) => items.Length > 1);

            Assert.False(command.CanExecute(1));
            Assert.True(command.CanExecute(1, 2));
            command.Execute(new List<int> { 3, 4 });

            Assert.Equal(new[] { 3, 4 }, received);
        }

        [Fact]
        public void FactoryCommandTakesASingleItemOrTheMatchingItemsOfACollection()
        {
            var received = new List<string>();
            // A lone string becomes a one-item collection, and a mixed array passes only its
            // strings. null or a lone int leaves nothing, which fails items.Any().
            var command = CmfCommandFactory.CreateCommand<string>(items => received.AddRange(items), items => items.Any());

            command.Execute("one");
            command.Execute(new object[] { "two", 3, "three" });
            Assert.False(command.CanExecute(null));
            Assert.False(command.CanExecute(7));

            Assert.Equal(new[] { "one", "two", "three" }, received);
        }

        [Fact]
        public void ArrayFactoryCommandRunsPerItemAndNeedsEveryItemToPass()
        {
            var received = new List<int>();
            // The action and predicate run per item. An empty array and null pass because no item
            // fails, while one negative item refuses the whole array.
            var command = CmfCommandFactory.CreateArrayCommand<int>(received.Add, i => i > 0);

            command.Execute(new[] { 1, 2 });
            command.Execute(3);

            Assert.Equal(new[] { 1, 2, 3 }, received);
            Assert.True(command.CanExecute(new int[0]));
            Assert.True(command.CanExecute(null));
            Assert.True(command.CanExecute(new[] { 1, 2 }));
            Assert.False(command.CanExecute(new[] { 1, -2 }));
        }
    }
}
