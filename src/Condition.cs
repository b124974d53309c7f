/*
 * A leaf mapping CanRun to success or failure; a null predicate fails, and it never reports
 * running.
 */
using System;

namespace BehaviourTreeLibrary
{
    public class Condition : Behaviour
    {
        public Func<bool> CanRun { protected get; set; }

        public Condition()
        {
            Update = () => ( CanRun==null||!CanRun() )? Status.BhFailure : Status.BhSuccess;
        }
    }
}
