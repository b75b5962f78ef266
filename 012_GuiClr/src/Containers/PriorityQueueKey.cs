using System;

namespace GuiClr.Containers
{
    /// <summary>
    /// Used as the comparer class that handles ordering the priority queue
    /// </summary>
    internal class PriorityQueueKey : IComparable
    {
        /// <summary>
        /// Takes the priority and counter values to be used by the CompareTo function
        /// </summary>
        /// <param name="priority">Priority will be taken over the counter if not the same</param>
        /// <param name="count">Used to break ties between two differeng items at the same priority</param>
        public PriorityQueueKey(int priority, ulong count)
        {
            m_priority = priority;
            m_count = count;
        }

        /// <summary>
        /// Compares the key to see how it relates to another object in the priority queue.
        /// We currently only prioritize by the object's priority, breaking ties by the insertion counter
        /// if the priorities match.
        /// </summary>
        /// <param name="obj">Another PriorityQueueType that is being used in the priority queue</param>
        public int CompareTo(object obj)
        {
            // Ensure an object being compared to is of the correct type
            if (!(obj is PriorityQueueKey))
            {
                // If we didn't successfully cast the other object as our PQ key type
                // assume it's the default value relative to our type
                return 0;
            }
            else
            {
                PriorityQueueKey pqk = (PriorityQueueKey)obj;

                // Both results are negated, so higher priority sorts first and, within one
                // priority, the larger count, meaning the later-created key, sorts first. For
                // example, priority 9 against 3 gives -1, and at priority 5, count 2 against count
                // 7 gives 1, so count 7 comes first.
                int retVal = this.Priority.CompareTo(pqk.Priority);

                // Break ties between items with the same priority by their insertion counter
                if (retVal == 0)
                {
                    retVal = this.m_count.CompareTo(pqk.m_count);
                    return retVal * -1;
                }

                return retVal * -1; // Need to flip the returned value since we actually want
                                // the largest value priority to be at teh top of the list.
            }
        }

        /// <summary>
        /// An integer representing the priority of the item
        /// </summary>
        public int Priority
        {
            get
            {
                return m_priority;
            }
            // This class raises no notification, so a container already sorted by this key is not
            // reordered when Priority changes.
            set
            {
                m_priority = value;
            }
        }

        /// <summary>
        /// The current priority value which will be used in sorting the priority queue
        /// </summary>
        private int m_priority;

        /// <summary>
        /// The current count value which will be used in case of ties in the priority queue
        /// </summary>
        private ulong m_count;
    }
}
