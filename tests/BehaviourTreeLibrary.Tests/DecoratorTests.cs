/*
 * Checks Decorator's guard. When CanRun returns true, it ticks only its first child and passes
 * that child's status on. When CanRun is false or unset, or there are no children, it returns
 * ReturnStatus and ticks nothing.
 */
using System.Collections.Generic;
using Xunit;

namespace BehaviourTreeLibrary.Tests
{
    public class DecoratorTests
    {
        [Fact]
        public void OpenGuardTicksTheFirstChildAndPassesItsResultOn()
        {
            var ticked = new List<string>();
            var decorator = new Decorator().CanRun(() => true);
            Leaves.Add(decorator, ticked, "a", () => Status.BhRunning);
            Leaves.Add(decorator, ticked, "b", () => Status.BhSuccess);

            Assert.Equal(Status.BhRunning, decorator.Tick());
            // Only a is logged, so the second child is never reached, even though the first is
            // still running.
            Assert.Equal(new[] { "a" }, ticked);
        }

        [Fact]
        public void BlockedUnguardedOrChildlessReturnsReturnStatus()
        {
            var ticked = new List<string>();
            var blocked = new Decorator().CanRun(() => false);
            Leaves.Add(blocked, ticked, "blocked", () => Status.BhSuccess);
            // CanRun is left unset here, and the test expects that to act the same as a guard
            // returning false.
            var unguarded = new Decorator();
            Leaves.Add(unguarded, ticked, "unguarded", () => Status.BhSuccess);
            var childless = new Decorator().CanRun(() => true);
            childless.ReturnStatus = Status.BhSuccess;

            // Where ReturnStatus was left untouched, the result is BhFailure. The childless
            // decorator sets it to BhSuccess to show that the blocked result comes from that
            // field.
            Assert.Equal(Status.BhFailure, blocked.Tick());
            Assert.Equal(Status.BhFailure, unguarded.Tick());
            Assert.Equal(Status.BhSuccess, childless.Tick());
            Assert.Empty(ticked);
        }
    }
}
