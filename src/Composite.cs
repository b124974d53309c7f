/*
 * Base for nodes holding ordered children: it fills all three delegates with no-ops that report
 * running, so subclasses replace only what they need, and Reset cascades down the whole subtree.
 */
using System.Collections.Generic;

namespace BehaviourTreeLibrary
{
    public abstract class Composite:Behaviour
    {
        protected List<IBehavour> Children{ get; set; } 

        protected Composite()
        {
            Children = new List<IBehavour>();
            Initialize = () => { };
            Terminate = status => { };
            Update = () => Status.BhRunning;
        }

        public IBehavour GetChild(int index)
        {
            return Children[index];
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        /// <summary>
        /// Both overloads set Parent to this composite.
        /// </summary>
        public void Add(Composite composite)
        {
            composite.Parent = this;
            Children.Add(composite);
        }

        /// <summary>
        /// Creates the child itself, so T needs a parameterless constructor; the new child is
        /// returned so callers can set its delegates.
        /// </summary>
        public T Add<T>() where T : class, IBehavour, new()
        {
            var t = new T {Parent = this};
            Children.Add(t);
            return t;
        }
    
        public override void Reset()
        {
            Status = Status.BhInvalid;
            foreach (var child in Children)
            {
                child.Reset();
            }
        }
    }
}
