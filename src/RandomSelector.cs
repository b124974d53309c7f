/*
 * Ticks one randomly chosen child, keeping it while it runs and drawing another once it finishes.
 */
using System;

namespace BehaviourTreeLibrary
{
    public class RandomSelector:Composite
    {
        protected int _selector = -1;

        public RandomSelector():base()
        {
            var r = new Random();

            Update= () =>
                    {
                        var result = GetChild(_selector).Tick();
                        // A finished child is replaced by a fresh draw; Next(0, ChildCount)
                        // excludes its upper bound, so with 3 children it yields 0, 1 or 2.
                        if(result!=Status.BhRunning)
                            _selector = r.Next(0, ChildCount);
                        return result;
                    };
            
            Initialize=()=>
                       {
                            _selector = r.Next(0, ChildCount);
                            Status = Status.BhInvalid;
                       };
        }

        public override void Reset()
        {
            Initialize();
            base.Reset();
        }
    }
}
