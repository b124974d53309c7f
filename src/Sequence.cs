/*
 * Sequences tick children in order until one does not succeed. Sequence resumes at the child it
 * stopped on, while PrioritySequence rechecks from the first child every tick and resets later
 * children it had reached before.
 */
namespace BehaviourTreeLibrary
{
    public class Sequence:Composite
    {
        protected int _sequence;
        public Sequence():base()
        {
            Update = () =>
                     {
                         Status result;
                         // Successful children are passed within one tick: with 3 children, if
                         // child 0 succeeds and child 1 runs, it returns running with _sequence 1,
                         // where the next tick resumes.
                         do
                         {
                             result = GetChild(_sequence).Tick();
                             if (result == Status.BhSuccess)
                             {
                                 if (++_sequence == ChildCount)
                                 {
                                     _sequence = 0;
                                     return Status.BhSuccess;
                                 }
                             }
                             else 
                             {
                                 // Only failure rewinds to the first child; a running result keeps
                                 // the index.
                                 if(result == Status.BhFailure)
                                    _sequence = 0;
                                 return result;
                             }
                         }
                         while (true);
                     };
            Initialize=()=>
                       {
                            _sequence = 0;
                            Status = Status.BhInvalid;
                       };

        }

        public override void Reset()
        {
            Initialize();
            base.Reset();
        }
    }

    public class PrioritySequence: Sequence
    {
        private int _lastSequence;
        public PrioritySequence():base()
        {
            Update = () =>
                     {
                         _sequence = 0;
                         Status result;
                         do
                         {
                             result = GetChild(_sequence).Tick();
                             if (result == Status.BhSuccess)
                             {
                                 if (++_sequence == ChildCount)
                                     return Status.BhSuccess;
                             }
                             else
                             {
                                 // Children after the one that stopped, up to the last that
                                 // stopped, are reset: if child 2 ran last tick and child 0 now
                                 // fails, children 1 and 2 reset and _lastSequence becomes 0.
                                 for (var i = _sequence +1 ; i <= _lastSequence; i++)
                                 {
                                     GetChild(i).Reset();
                                 }
                                 _lastSequence = _sequence;
                                 return result;
                             }
                         }
                         while (true);
                     };
        }

    }
}
