/*
 * Builds a small behaviour tree with a fight branch and a patrol leaf under one root, then ticks
 * the root once for each entry of a scripted sightings array. The fight branch's condition reads
 * the captured enemyInSight local. The loop sets that local before each Tick, so every tick sees
 * that frame's value.
 */
using System;
using BehaviourTreeLibrary;

namespace Example
{
    /// <summary>
    /// A guard that attacks while an enemy is in sight and patrols otherwise; each frame prints
    /// what the guard does and the Status of the root.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Captured by the Condition lambda, so assignments in the loop change what the tree
            // sees without rebuilding it.
            var enemyInSight = false;

            var root = new PrioritySelector();
            var fight = new PrioritySequence();
            root.Add(fight);
            // The lambda reads enemyInSight each time it is called, not once when it is assigned
            // here.
            fight.Add<Condition>().CanRun = () => enemyInSight;
            var attack = fight.Add<Behaviour>();
            attack.Update = () =>
                            {
                                Console.Write(" attack");
                                return Status.BhSuccess;
                            };
            var patrol = root.Add<Behaviour>();
            patrol.Initialize = () => Console.Write(" start-route");
            patrol.Update = () =>
                            {
                                Console.Write(" patrol");
                                return Status.BhRunning;
                            };

            // Six frames, two without the enemy, two with and two without, so the flag changes in
            // both directions.
            var sightings = new[] { false, false, true, true, false, false };
            for (var frame = 0; frame < sightings.Length; frame++)
            {
                enemyInSight = sightings[frame];
                Console.Write("frame " + frame + ": enemy in sight " + enemyInSight + ":");
                var status = root.Tick();
                Console.WriteLine(" -> " + status);
            }
        }
    }
}
