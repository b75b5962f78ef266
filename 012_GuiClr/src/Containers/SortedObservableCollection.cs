using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

using EagleCs;

namespace GuiClr.Containers
{
    /// <summary>
    /// Generic collection which supports sorting after construction; sorting is done with binary search / insertion sort.
    /// </summary>
    /// <typeparam name="T">The data type which will be sorted and held in the collection.</typeparam>
    public class SortedObservableCollection<T> : IList<T>, INotifyPropertyChanged, INotifyCollectionChanged where T : INotifyPropertyChanged
    {
        /// <summary>
        /// Default constructor, which will compare items of type T, on just the basis of whatever IComparer is defined for T.
        /// Type T must be default-comparable for this constructor.
        /// </summary>
        public SortedObservableCollection()
        {
            // Comparer<T>.Default throws ArgumentException on the first comparison if T implements
            // neither IComparable<T> nor IComparable.
            m_comparer = Comparer<T>.Default;
        }

        /// <summary>
        /// Alternate constructor for supplying a comparer; the default comparer is used when none is given.
        /// </summary>
        /// <param name="comparer">An IComparer that describes the type T to be compared.</param>
        public SortedObservableCollection(IComparer<T> comparer = null)
        {
            m_comparer = comparer ?? Comparer<T>.Default;
        }

        /// <summary>
        /// Alternate constructor for supplying a comparison delegate.
        /// </summary>
        /// <param name="comparison">Generic function object holding the comparison delegate.</param>
        public SortedObservableCollection(Comparison<T> comparison)
        {
            m_list = new List<T>();
            m_comparer = new ComparisonComparer<T>(comparison);
        }

        /// <summary>
        /// Returns the number of elements held in the collection.
        /// </summary>
        public int Count
        {
            get { return m_list.Count; }
        }

        /// <summary>
        /// Returns false, unless override is defined. This prevents direct element access because the sorted order would be altered.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        public void Clear()
        {
            // Handlers are detached first, so cleared items neither keep this collection reachable
            // through their events nor trigger re-sorts.
            foreach (T item in m_list)
            {
                item.PropertyChanged -= OnItemPropertyChanged_;
            }
            m_list.Clear();
            // A single Reset stands in for one Remove event per item.
            OnReset_();
            OnPropertyChanged_("Count");
        }

        /// <summary>
        /// Adds an item to the correct position in the sorted set, with respect to item ordering
        /// </summary>
        /// <param name="item">The thing to add.</param>
        public void Add(T item)
        {
            // List.BinarySearch returns the complement of the insertion point when no equal item
            // exists. When one does, it returns the index of some equal item, not necessarily the
            // last.
            int index = m_list.BinarySearch(item, m_comparer);
            if (index < 0)
            {
                index = ~index;
            }
            else
            {
                // Step past every equal item so a new item lands after its equals and equal items
                // keep insertion order. Example: adding 2 to [1, 2, 2, 3] may hit index 1 or 2;
                // the loop stops at 3, giving [1, 2, 2, 2, 3].
                do
                {
                    index++;
                }
                while (index < m_list.Count && m_comparer.Compare(m_list[index], item) == 0);
            }
            m_list.Insert(index, item);
            // Remove, RemoveAt and Clear detach this handler, so an item is subscribed exactly
            // while it is held.
            item.PropertyChanged += OnItemPropertyChanged_;
            OnAdded_(item, index);
            OnPropertyChanged_("Count");
        }

        /// <summary>
        /// Unimplemented override to prevent collection-specified insertion of an item (comparison should explicitly compare two candidate items).
        /// </summary>
        /// <param name="index">The index in the collection to insert.</param>
        /// <param name="item">The candidate item to be inserted.</param>
        public void Insert(int index, T item)
        {
            // Only Add places items, since a caller-chosen index could break the order.
            throw new InvalidOperationException("Cannot insert an item at an arbitrary index into a SortedObservableCollection.");
        }

        /// <summary>
        /// Reverse operation of the binary search function of the collection to find the index of the item to remove.
        /// </summary>
        /// <param name="item">The item of the colletion to remove.</param>
        /// <returns>True if the item was removed, false otherwise.</returns>
        public bool Remove(T item)
        {
            // Matching is by reference. An item that merely compares equal to a held one is not
            // removed.
            int index = IndexOf(item);
            if (index < 0)
            {
                return false;
            }

            m_list[index].PropertyChanged -= OnItemPropertyChanged_;
            m_list.RemoveAt(index);

            OnRemoved_(item, index);
            OnPropertyChanged_("Count");
            return true;
        }

        /// <summary>
        /// Common remove operation, does not support removing duplicate items just yet.
        /// </summary>
        /// <param name="index">The index of the item to remove.</param>
        public void RemoveAt(int index)
        {
            // An out-of-range index throws from List before anything is detached or raised.
            T item = m_list[index];
            item.PropertyChanged -= OnItemPropertyChanged_;
            m_list.RemoveAt(index);
            OnRemoved_(item, index);
            OnPropertyChanged_("Count");
        }

        /// <summary>
        /// Retrieve the item at a given index.
        /// </summary>
        /// <param name="index">The index to access.</param>
        /// <returns>The value at the provided index.</returns>
        public T this[int index]
        {
            // Setting through the indexer does nothing, so positions change only through Add,
            // removal and re-sorting.
            get { return m_list[index]; }
        
            // ReSharper disable once ValueParameterNotUsed
            set
            {
            }
        }

        /// <summary>
        /// Get the index of an item given its reference.
        /// </summary>
        /// <param name="item">The item to retrieve from the collection.</param>
        /// <returns>The index of the item in the collection.</returns>
        public int IndexOf(T item)
        {
            // The binary search needs the list sorted under the current sort keys. An item whose
            // key changed without raising PropertyChanged can make it miss.
            int index = m_list.BinarySearch(item, m_comparer);
            if (index < 0)
            {
                return -1;
            }

            if (ReferenceEquals(m_list[index], item))
            {
                return index;
            }

            // BinarySearch may land anywhere inside a run of comparer-equal items, so both sides
            // of the run are scanned for the exact reference.
            for (int i = index - 1; i >= 0 && m_comparer.Compare(m_list[i], item) == 0; i--)
            {
                if (ReferenceEquals(m_list[i], item))
                {
                    return i;
                }
            }

            for (int i = index + 1; i < m_list.Count && m_comparer.Compare(m_list[i], item) == 0; i++)
            {
                if (ReferenceEquals(m_list[i], item))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Determines if the collection contains a given reference (indirectly calls indexOf() to reduce code).
        /// </summary>
        /// <param name="item">The item to look for.</param>
        /// <returns>True if the item is contained otherwise false.</returns>
        public bool Contains(T item)
        {
            // Membership is by reference identity, not Equals.
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// Acessor function for item reference retreival.
        /// </summary>
        /// <param name="array">The array to map to.</param>
        /// <param name="arrayIndex">The index to start appending both arrays.</param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            m_list.CopyTo(array, arrayIndex);
        }
        
        /// <summary>
        /// The superior method to iterator through collections of objects.
        /// </summary>
        /// <returns>A list enumerator</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // List's enumerator throws InvalidOperationException if the collection changes during
            // enumeration, including a re-sort caused by an item change.
            return m_list.GetEnumerator();
        }

        /// <summary>
        /// Last ditch try to retreive an enumerator for the object.
        /// </summary>
        /// <returns>An enumerator.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        /// <summary>
        /// Delegate event holding a PropertyChanged event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Delegate event holding a Collection Changed event.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Event handler to  invoke a property changed delegate given a string name.
        /// </summary>
        /// <param name="name">The name of the property that changed.</param>
        private void OnPropertyChanged_(string name)
        {
            // ReSharper disable once UseNullPropagation
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Event handler to invoke a collection changed reset delegate.
        /// </summary>
        private void OnReset_()
        {
            // ReSharper disable once UseNullPropagation
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Event handler to invoke a collection changed add delegate given an item and index.
        /// </summary>
        /// <param name="item">The item added.</param>
        /// <param name="index">The index added.</param>
        private void OnAdded_(T item, int index)
        {
            // ReSharper disable once UseNullPropagation
            if (CollectionChanged != null)
            {
                // Handlers run synchronously on the thread that changed the collection; WPF
                // bindings require that thread to be the dispatcher thread.
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
            }
        }

        /// <summary>
        /// Event handler to invoke a collection changed remove delegate given an item and index.
        /// </summary>
        /// <param name="item">The item removed.</param>
        /// <param name="index">The index removed.</param>
        private void OnRemoved_(T item, int index)
        {
            // ReSharper disable once UseNullPropagation
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            }
        }

        /// <summary>
        /// Event handler to invoke a collection changed move delegate.
        /// </summary>
        /// <param name="item">The item moved.</param>
        /// <param name="oldIndex">The original index of the item.</param>
        /// <param name="newIndex">The new index of the item.</param>
        private void OnMoved_(T item, int oldIndex, int newIndex)
        {
            // ReSharper disable once UseNullPropagation
            if (CollectionChanged != null)
            {
                // The Move arguments take the new index before the old one. The new index is a
                // position in the list after the move.
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex));
            }
        }

        /// <summary>
        /// Event handler function for item property changes, indirectly called upon item change.
        /// </summary>
        /// <param name="sender">The object making the request.</param>
        /// <param name="e">Property changed event params (ignored).</param>
        private void OnItemPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            var item = (T)sender;
            // A linear equality search is used instead of BinarySearch, because the item's sort
            // key has already changed and a binary search over its stale place could miss it.
            int index = m_list.IndexOf(item);

            // If the item hasn't changed position because of the property change, nothing else to do.
            if ((index == -1) || (Count <= 1) || (((index == 0) || (m_comparer.Compare(m_list[index - 1], item) <= 0)) &&
                                                   ((index == Count - 1) || (m_comparer.Compare(item, m_list[index + 1]) <= 0))))
            {
                // A sender no longer held (-1) and a list of one item are also skipped. Otherwise
                // the item stays only if it is not below its left neighbour and not above its
                // right one.
                return;
            }

            // We need to re-insert the item.
            m_list.RemoveAt(index);
            // The item is removed first so the search cannot find it at its stale place. Example:
            // in [1, 3, 5, 7] the 3 becomes 6; it is removed from index 1, the search over [1, 5,
            // 7] gives ~2, so it is inserted at 2 and a Move from 1 to 2 is raised.
            int newIndex = m_list.BinarySearch(item, m_comparer);
            if (newIndex < 0)
            {
                newIndex = ~newIndex;
            }
            else
            {
                // As in Add, the moved item goes after any items it now compares equal to.
                do
                {
                    newIndex++;
                }
                while (newIndex < m_list.Count && m_comparer.Compare(m_list[newIndex], item) == 0);
            }
            m_list.Insert(newIndex, item);
            OnMoved_(item, index, newIndex);
        }

        // ReSharper disable InconsistentNaming
        private IComparer<T> m_comparer;    //!< The comparator delegate.
        /// <summary>
        /// Kept sorted by m_comparer between calls, and every held item has OnItemPropertyChanged_
        /// attached.
        /// </summary>
        private List<T> m_list = new List<T>(); //!< The list to keep track of all data.
        // ReSharper restore InconsistentNaming
    }
}
