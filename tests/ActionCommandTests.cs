/*
 * Checks that ActionCommand passes the Execute parameter to its CallAction handler, and that its
 * executable state switches on and off, with CanExecuteChanged raised only when that state really
 * changes.
 */
using MVVM.ViewModels;
using Xunit;

namespace MVVM.ViewModels.Tests
{
    public class ActionCommandTests
    {
        [Fact]
        public void ExecuteCallsHandlerAndCanExecuteFollowsState()
        {
            ActionCommand command = new ActionCommand();
            // Executing with no handler attached must not throw.
            command.Execute("ignored");

            object received = null;
            command.CallAction += (sender, e) => received = e.Parameter;
            command.Execute("123");
            Assert.Equal("123", received);

            int changed = 0;
            command.CanExecuteChanged += (sender, e) => changed++;
            Assert.True(command.CanExecute(null));
            command.SetUnCanExecute();
            Assert.False(command.CanExecute(null));
            Assert.Equal(1, changed);
            // A repeated SetUnCanExecute leaves the count at one, so the event fires only on an
            // actual change of state.
            command.SetUnCanExecute();
            Assert.Equal(1, changed);
            command.SetCanExecute();
            Assert.True(command.CanExecute(null));
        }
    }
}
