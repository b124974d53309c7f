/*
 * Wraps a node's life cycle in assignable delegates: Tick initializes an unstarted node, stores
 * Update's result as Status, and calls Terminate once that result stops being running.
 */
using System;

namespace BehaviourTreeLibrary
{
    public class Behaviour:IBehavour
    {
        public Action Initialize { protected get; set; }

        public Func<Status> Update { protected get; set; }

        public Action<Status> Terminate { protected get; set; }

        public IBehavour Parent { get; set; }

        public Status Status { get; set; }

        public Status Tick()
        {
            // Status keeps the last result, so Initialize runs again only after Reset returns it
            // to BhInvalid.
            if (Status == Status.BhInvalid)
            {
                if (Initialize != null)
                    Initialize();
            }
            Status = Update();
            if (Status != Status.BhRunning)
            {
                if (Terminate != null)
                    Terminate(Status);
            }
            return Status;
        }

        public virtual void Reset()
        {
            Status = Status.BhInvalid;
        }
    }
}
