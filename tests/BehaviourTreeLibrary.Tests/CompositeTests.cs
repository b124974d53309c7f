/*
 * Checks that composites set each child's Parent as children are added, and that Reset on a root
 * reaches through nested composites. After Reset, a leaf four levels down runs its Initialize
 * again on the next tick.
 */
using System.Collections.Generic;
using Xunit;

namespace BehaviourTreeLibrary.Tests
{
    public class CompositeTests
    {
        [Fact]
        public void AddBuildsTheTreeAndSetsEachChildsParent()
        {
            var root = new Selector();
            var sequence = new Sequence();
            root.Add(sequence);
            // The generic Add creates the child and returns it, so its Parent can be checked just
            // like the instance added on the line before.
            var condition = root.Add<Condition>();

            Assert.Equal(2, root.ChildCount);
            Assert.Same(sequence, root.GetChild(0));
            Assert.Same(condition, root.GetChild(1));
            Assert.Same(root, sequence.Parent);
            Assert.Same(root, condition.Parent);
        }

        [Fact]
        public void ResetMakesEveryDescendantInitializeAgain()
        {
            var starts = 0;
            var root = new Decorator().CanRun(() => true);
            var sequence = new Sequence();
            root.Add(sequence);
            var selector = new Selector();
            sequence.Add(selector);
            var random = new RandomSelector();
            selector.Add(random);
            var leaf = Leaves.Add(random, new List<string>(), "leaf", () => Status.BhSuccess);
            // The leaf succeeds on its first tick, and LeafTests shows that a finished leaf does
            // not initialize again by itself. The expected count of 2 therefore relies on Reset
            // clearing the started state through Decorator, Sequence, Selector and RandomSelector.
            leaf.Initialize = () => starts++;

            Assert.Equal(Status.BhSuccess, root.Tick());
            root.Reset();
            Assert.Equal(Status.BhSuccess, root.Tick());
            Assert.Equal(2, starts);
        }
    }
}
