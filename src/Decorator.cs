/*
 * Gates its first child behind a predicate: with no predicate, a false one or no children it
 * returns ReturnStatus, failure by default, otherwise the first child's result.
 */
using System;

namespace BehaviourTreeLibrary
{
    public class Decorator:Composite
    {

        public Func<bool> _canRun { protected get; set; }

        public Status ReturnStatus { protected get; set; }

        public Decorator():base()
        {
            ReturnStatus = Status.BhFailure;
            Update = () =>
                     _canRun == null || !_canRun() || (Children == null || Children.Count <= 0) ? ReturnStatus : this.Children[0].Tick();
        }

        public Decorator CanRun(Func<bool> canRun)
        {
            this._canRun = canRun;
            return this;
        }
    }
}
