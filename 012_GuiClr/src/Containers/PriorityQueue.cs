using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GuiClr.Containers
{
    /// <summary>
    /// Generic priority queue class.
    /// </summary>
    /// <typeparam name="T">The data type for the items held in the priority queue</typeparam>
    public class PriorityQueue<T> : IDisposable, IEnumerable<T>
    {
        /// <summary>
        /// Used only by the parameterless constructor, so a queue built with it holds at most 200
        /// items.
        /// </summary>
        private int  k_defaultMaxSize = 200;             //!< The default maximum size of the priority queue if a maximumm size isn't provided.

        private int                                 m_maxSize;  //!< The maximumm size of the priority queue
        /// <summary>
        /// Keys are ordered by KeyComparer. Index 0 is the head and Count - 1 is the tail; the tail
        /// is the item evicted or compared against when the queue is full.
        /// </summary>
        private SortedList<PriorityQueueKey, T>     m_list = new SortedList<PriorityQueueKey, T>(new KeyComparer<PriorityQueueKey>());  //!< The priority queue

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PriorityQueue()
        {
            m_maxSize = k_defaultMaxSize;
        }

        /// <summary>
        /// Constructor taking a maximum size for the priority queue
        /// </summary>
        /// <param name="maxSize">The maximum size of the priority queue</param>
        public PriorityQueue(int maxSize)
        {
            // Capacity is tested only by Enqueue, which compares Count with this value for
            // equality.
            m_maxSize = maxSize;
        }
        
        /// <summary>
        /// Returns the next enumerator for the object.
        /// </summary>
        /// <returns>the next enumerator</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Values come out lazily in key order, head first. Changing the queue during
            // enumeration makes SortedList's enumerator throw InvalidOperationException.
            return m_list.Select(item => item.Value).GetEnumerator();
        }

        /// <summary>
        /// Returns the next enumerator for the object.
        /// </summary>
        /// <returns>the next enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        /// <summary>
        /// Disposes of the items in the priority queue.
        /// </summary>
        public void Dispose()
        {
            // Every held item is disposed before the list is cleared, because the queue owns what
            // it holds.
            foreach (KeyValuePair<PriorityQueueKey, T> item in m_list)
            {
                var disp = item.Value as IDisposable;
                disp?.Dispose();
            }
            Clear();
        }

        /// <summary>
        /// Add an object ot the priority queue, if the priority queue is full and the new object is a higher priority than the lowest priority object in the list the lower result is removed.
        /// </summary>
        /// <param name="value">The object to add to the buffer</param>
        /// <param name="priority">The priority of the object being added</param>
        /// <returns>True if the object was added to the queue else false.</returns>
        public bool Enqueue(T value, int priority)
        {
            // A fixed pattern under the invariant culture gives the same timestamp text on every
            // machine, to millisecond resolution.
            var key = PriorityQueueKeyGenerator.CreateKey(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture), priority);

            if (Count == MaxSize)
            {
                var peekItem = PeekMinKey_();
                // A null tail means the list is empty. When the tail key compares below the new
                // key, the new item is turned away and disposed here, so a caller must not use a
                // value for which false is returned.
                if (peekItem != null && peekItem.CompareTo(key) < 0)
                {
                    var disp = value as IDisposable;
                    disp?.Dispose();
                    return false;
                }
            
                // Evicting the tail before adding keeps Count at MaxSize. The evicted item is
                // disposed because no caller receives it.
                var disp2 = RemoveMin() as IDisposable;
                disp2?.Dispose();
            }

            // SortedList.Add throws ArgumentException if the comparer reports this key equal to
            // one already stored.
            m_list.Add(key, value);
            return true;            
        }

        /// <summary>
        /// Remove the highest or lowest priority item from the queue, applying LIFO where there are multiple items with the same priority.
        /// </summary>
        /// <param name="removeFromHead">True to remove the highest priority message else the lowest priority message.</param>
        /// <returns>The value in the queue</returns>
        public T  Dequeue(bool removeFromHead = true)
        {
            T retVal = default(T);
            // On an empty queue this position is -1 but is never used. default(T) is returned
            // instead, which for reference types looks the same as a stored null.
            int position = removeFromHead ? 0 : Count - 1;
            if (m_list.Any())
            {
                retVal = m_list[m_list.Keys[position]];
                m_list.RemoveAt(position);
            }
            return retVal;
        }

        /// <summary>
        /// Get the head or tail key of the queue.
        /// </summary>
        /// <param name="peekAtHead">True to return the head of the queue otherwize the tail of the queue.</param>
        /// <returns>The head or tail item of the queue.</returns>        
        private PriorityQueueKey  PeekKey_(bool peekAtHead = true)
        {
            int position = peekAtHead ? 0 : Count - 1;
            PriorityQueueKey retVal = null;
            // An empty queue yields a null key rather than throwing.
            if (m_list.Any())
            {
                retVal = m_list.Keys[position];
            }
            return retVal;
        }

        /// <summary>
        /// Get the tail key of the queue.
        /// </summary>
        /// <returns>The tail key of the queue.</returns>
        private PriorityQueueKey PeekMinKey_()
        {
            return PeekKey_(false);
        }

        /// <summary>
        /// Get the head key of the queue.
        /// </summary>
        /// <returns>The head key of the queue.</returns>
        private PriorityQueueKey PeekMaxKey_()
        {
            return PeekKey_();
        }

        /// <summary>
        /// Clear the queue.
        /// </summary>
        public void Clear()
        {
            m_list.Clear();
        }

        /// <summary>
        /// Returns the lowest priority item and removes it from the queue
        /// </summary>
        /// <returns>The lowest priority message in the queue</returns>
        public T RemoveMin()
        {
            return Dequeue(false);
        }

        /// <summary>
        /// Returns the highest priority item and removes it from the queue
        /// </summary>
        /// <returns>The highest priority message in the queue</returns>
        public T RemoveMax()
        {
            return Dequeue();
        }

        /// <summary>
        /// Property to return the number of items in the queue.
        /// </summary>
        public int Count
        {
            get { return m_list.Count; }
        }

        /// <summary>
        /// Property to return the maximum size of the queue.
        /// </summary>
        public int MaxSize
        {
            get { return m_maxSize; }
        }
    }
}
