/*
 * Contract the nodes share, plus the Status enum; BhInvalid is zero, the default value, so a fresh
 * node's first Tick runs Initialize.
 */
using System;

namespace BehaviourTreeLibrary
{
    public interface IBehavour
    {
        Status Status { get; set; }
        IBehavour Parent { get; set; }

        Action Initialize { set; }
        Func<Status> Update { set; }
        Action<Status> Terminate { set; }
        Status Tick();
        void Reset();
    }

    public enum Status
    {
        BhInvalid = 0,
        BhSuccess,
        BhFailure,
        BhRunning
    }
}
