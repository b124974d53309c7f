/*
 * Selectors tick children in order until one does not fail. Selector resumes at the child it
 * stopped on, while PrioritySelector restarts from the first child every tick and resets later
 * children it had reached before.
 */
namespace BehaviourTreeLibrary
{
    public class Selector:Composite
    {
        protected int _selector;
        public Selector():base()
        {
            Update=()=>
                    {
                        Status result;
                        // Failed children are skipped within one tick: with 3 children, if child 0
                        // fails and child 1 runs, it returns running with _selector 1, where the
                        // next tick resumes.
                        do
                        {
                            result = GetChild(_selector).Tick();
                            if (result == Status.BhFailure)
                            {
                                if (++_selector == ChildCount)
                                {
                                    // After all children fail the index wraps so the next tick
                                    // starts over.
                                    _selector = 0;
                                    return Status.BhFailure;
                                }
                            }
                            else
                            {
                                if (result == Status.BhSuccess)
                                    _selector = 0;
                                return result;
                            }
                        }
                        while (true);
                    };
            Initialize=()=>
                       {
                           _selector = 0;
                           Status = Status.BhInvalid;
                       };

        }

        public override void Reset()
        {
            Initialize();
            base.Reset();
        }
    }

    public class PrioritySelector: Selector
    {
        private int _lastSelector;
        public PrioritySelector():base()
        {
            Update = () =>
                     {
                         _selector = 0;
                         Status result;
                         do
                         {
                             result = GetChild(_selector).Tick();
                             if (result == Status.BhFailure)
                             {
                                 if (++_selector == ChildCount)
                                     return Status.BhFailure;
                             }
                             else
                             {
                                 // Children after the answering one, up to the last that answered,
                                 // are reset: if child 2 answered last tick and child 0 now
                                 // succeeds, children 1 and 2 reset and _lastSelector becomes 0.
                                 for (var i = _selector + 1; i <= _lastSelector; i++)
                                 {
                                     GetChild(i).Reset();
                                 }
                                 _lastSelector = _selector;
                                 return result;
                             }
                         }
                         while (true);
                     };

        }
    }
}
