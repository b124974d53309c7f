/*
 * Checks the sequence kinds. Sequence runs its children in order, resumes at a running child, and
 * starts over from the first child after a full pass or a failure. PrioritySequence re-runs from
 * its first child on every tick and resets a running child that it stops.
 */
using System.Collections.Generic;
using Xunit;

namespace BehaviourTreeLibrary.Tests
{
    public class SequenceTests
    {
        [Fact]
        public void SequenceRunsChildrenInOrderResumesAtTheRunningOneAndStartsOverAfterAFullPass()
        {
            var ticked = new List<string>();
            var second = Status.BhRunning;
            var sequence = new Sequence();
            Leaves.Add(sequence, ticked, "a", () => Status.BhSuccess);
            Leaves.Add(sequence, ticked, "b", () => second);

            Assert.Equal(Status.BhRunning, sequence.Tick());
            Assert.Equal(Status.BhRunning, sequence.Tick());
            second = Status.BhSuccess;
            Assert.Equal(Status.BhSuccess, sequence.Tick());
            Assert.Equal(Status.BhSuccess, sequence.Tick());
            // Tick 1 logs a and b (running). Ticks 2 and 3 resume at b, which succeeds on tick 3.
            // Tick 4 starts a new pass with a then b.
            Assert.Equal(new[] { "a", "b", "b", "b", "a", "b" }, ticked);
        }

        [Fact]
        public void SequenceRestartsAtTheFirstChildAfterAFailure()
        {
            var ticked = new List<string>();
            var sequence = new Sequence();
            Leaves.Add(sequence, ticked, "a", () => Status.BhSuccess);
            Leaves.Add(sequence, ticked, "b", () => Status.BhFailure);

            Assert.Equal(Status.BhFailure, sequence.Tick());
            Assert.Equal(Status.BhFailure, sequence.Tick());
            // The failure at b returns the sequence to the start, so the second tick runs a again
            // before b.
            Assert.Equal(new[] { "a", "b", "a", "b" }, ticked);
        }

        [Fact]
        public void PrioritySequenceRechecksFromTheFirstChildAndResetsTheOnesItStopped()
        {
            var ready = true;
            var workStarts = 0;
            var sequence = new PrioritySequence();
            // The Condition is the first child, so it gates work on every tick.
            sequence.Add<Condition>().CanRun = () => ready;
            var work = Leaves.Add(sequence, new List<string>(), "work", () => Status.BhRunning);
            work.Initialize = () => workStarts++;

            Assert.Equal(Status.BhRunning, sequence.Tick());
            ready = false;
            // Because the check starts from the first child each tick, the failing condition ends
            // the sequence while work is still running.
            Assert.Equal(Status.BhFailure, sequence.Tick());
            ready = true;
            Assert.Equal(Status.BhRunning, sequence.Tick());
            // Tick 1 starts work (count 1). Tick 2 fails at the condition. Tick 3 starts work
            // again (count 2), which shows that the stopped leaf was reset rather than resumed.
            Assert.Equal(2, workStarts);
        }
    }
}
