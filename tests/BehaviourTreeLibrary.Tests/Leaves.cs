using System;
using System.Collections.Generic;

namespace BehaviourTreeLibrary.Tests
{
    internal static class Leaves
    {
        /// <summary>
        /// Adds a Behaviour to parent that notes its name in ticked on every Update and returns
        /// what result gives.
        /// </summary>
        public static Behaviour Add(Composite parent, List<string> ticked, string name, Func<Status> result)
        {
            var leaf = parent.Add<Behaviour>();
            leaf.Update = () =>
                          {
                              ticked.Add(name);
                              return result();
                          };
            return leaf;
        }
    }
}
