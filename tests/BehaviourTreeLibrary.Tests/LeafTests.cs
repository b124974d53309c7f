/*
 * Checks the leaf lifecycle. Behaviour runs Initialize on its first tick and Update on every tick,
 * then calls Terminate with the result whenever Update returns something other than BhRunning.
 * Condition turns its CanRun answer into success or failure.
 */
using System.Collections.Generic;
using Xunit;

namespace BehaviourTreeLibrary.Tests
{
    public class LeafTests
    {
        [Fact]
        public void TickInitializesOnceUpdatesEveryTickAndTerminatesOnAResult()
        {
            var log = new List<string>();
            var result = Status.BhRunning;
            var leaf = new Behaviour();
            leaf.Initialize = () => log.Add("init");
            leaf.Update = () =>
                          {
                              log.Add("update");
                              return result;
                          };
            leaf.Terminate = status => log.Add("end " + status);

            Assert.Equal(Status.BhRunning, leaf.Tick());
            result = Status.BhFailure;
            Assert.Equal(Status.BhFailure, leaf.Tick());
            result = Status.BhSuccess;
            Assert.Equal(Status.BhSuccess, leaf.Tick());
            // There is one init across three ticks. After the failure, the next tick goes straight
            // to update, so a terminated leaf is not initialized again. Terminate sees only the
            // two non-running results.
            Assert.Equal(new[] { "init", "update", "update", "end BhFailure", "update", "end BhSuccess" }, log);
        }

        [Fact]
        public void ConditionSucceedsOrFailsAsCanRunSays()
        {
            var open = true;
            var condition = new Condition();
            // CanRun is read on every tick, so flipping open changes the very next result.
            condition.CanRun = () => open;

            Assert.Equal(Status.BhSuccess, condition.Tick());
            open = false;
            Assert.Equal(Status.BhFailure, condition.Tick());
        }

        [Fact]
        public void ConditionWithoutCanRunFails()
        {
            // With no CanRun set, the tick returns BhFailure and does not throw.
            Assert.Equal(Status.BhFailure, new Condition().Tick());
        }
    }
}
