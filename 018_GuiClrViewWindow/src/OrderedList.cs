using System;
using System.Collections;
using System.Collections.Generic;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// A list kept in order: Add puts an item after every item that does not sort after it, so
    /// equal items keep the order they came in. The armed panel manager keeps its alerts in it,
    /// the most urgent first.
    /// </summary>
    public class OrderedList<T> : IEnumerable<T>
    {
        public OrderedList()
            : this(Comparer<T>.Default.Compare)
        {
        }

        public OrderedList(Comparison<T> comparison)
        {
            m_comparison = comparison;
        }

        public int Count => m_items.Count;

        public T this[int index] => m_items[index];

        public void Add(T item)
        {
            int index = m_items.Count;
            while (index > 0 && m_comparison(m_items[index - 1], item) > 0)
                --index;
            m_items.Insert(index, item);
        }

        public void RemoveAt(int index) => m_items.RemoveAt(index);

        public void Clear() => m_items.Clear();

        public bool Contains(T item) => m_items.Contains(item);

        public int FindIndex(Predicate<T> match) => m_items.FindIndex(match);

        public int FindLastIndex(Predicate<T> match) => m_items.FindLastIndex(match);

        public IEnumerator<T> GetEnumerator() => m_items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private readonly List<T> m_items = new List<T>();
        private readonly Comparison<T> m_comparison;
    }
}
