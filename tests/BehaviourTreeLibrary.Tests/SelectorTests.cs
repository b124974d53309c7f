/*
 * Checks the three selector kinds. Selector walks its children until one does not fail and resumes
 * at a running child. PrioritySelector starts over from its first child each tick. RandomSelector
 * sticks with a running child but picks again once that child ends.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BehaviourTreeLibrary.Tests
{
    public class SelectorTests
    {
        [Fact]
        public void SelectorPicksTheFirstChildThatDoesNotFailAndResumesAtTheRunningOne()
        {
            var ticked = new List<string>();
            var second = Status.BhRunning;
            var selector = new Selector();
            Leaves.Add(selector, ticked, "a", () => Status.BhFailure);
            Leaves.Add(selector, ticked, "b", () => second);
            Leaves.Add(selector, ticked, "c", () => Status.BhSuccess);

            Assert.Equal(Status.BhRunning, selector.Tick());
            second = Status.BhSuccess;
            Assert.Equal(Status.BhSuccess, selector.Tick());
            // Tick 1 runs a, which fails, then b, which is running. Tick 2 starts at b rather than
            // a, and b now succeeds, so c is never ticked.
            Assert.Equal(new[] { "a", "b", "b" }, ticked);
        }

        [Fact]
        public void SelectorFailsWhenAllFailAndStartsOverAtTheFirstChild()
        {
            var ticked = new List<string>();
            var selector = new Selector();
            Leaves.Add(selector, ticked, "a", () => Status.BhFailure);
            Leaves.Add(selector, ticked, "b", () => Status.BhFailure);

            Assert.Equal(Status.BhFailure, selector.Tick());
            Assert.Equal(Status.BhFailure, selector.Tick());
            // After a pass in which every child fails, the selector goes back to the first child,
            // so each tick logs a and then b.
            Assert.Equal(new[] { "a", "b", "a", "b" }, ticked);
        }

        [Fact]
        public void PrioritySelectorLetsAnEarlierChildTakeOverAndResetsTheInterruptedOne()
        {
            var alarm = false;
            var patrolStarts = 0;
            var selector = new PrioritySelector();
            // This Condition is the higher-priority child. While alarm is false it fails, and the
            // selector falls through to patrol.
            selector.Add<Condition>().CanRun = () => alarm;
            var patrol = Leaves.Add(selector, new List<string>(), "patrol", () => Status.BhRunning);
            patrol.Initialize = () => patrolStarts++;

            Assert.Equal(Status.BhRunning, selector.Tick());
            alarm = true;
            Assert.Equal(Status.BhSuccess, selector.Tick());
            alarm = false;
            Assert.Equal(Status.BhRunning, selector.Tick());
            // Tick 1 starts patrol (count 1). On tick 2 the condition wins. Tick 3 starts patrol
            // again (count 2), which shows the interrupted leaf was reset rather than resumed.
            Assert.Equal(2, patrolStarts);
        }

        [Fact]
        public void RandomSelectorKeepsARunningChildAndChoosesAnewAfterItEnds()
        {
            var ticked = new List<string>();
            var result = Status.BhRunning;
            var selector = new RandomSelector();
            Leaves.Add(selector, ticked, "a", () => result);
            Leaves.Add(selector, ticked, "b", () => result);

            for (var i = 0; i < 5; i++)
                Assert.Equal(Status.BhRunning, selector.Tick());
            // Five running ticks log only one name, so a running child is kept and not chosen
            // again.
            Assert.Single(ticked.Distinct());
            result = Status.BhSuccess;
            // Every success ends the current child, so a new pick happens on each tick. The check
            // for both names relies on the 60 random picks reaching each child at least once.
            for (var i = 0; i < 60; i++)
                Assert.Equal(Status.BhSuccess, selector.Tick());
            Assert.Equal(2, ticked.Distinct().Count());
        }
    }
}
