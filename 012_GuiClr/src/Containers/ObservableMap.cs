/*
 * ObservableMap keeps every key/value pair in a dictionary and also keeps a sorted, filtered list
 * of Elements. That list is what indexing, enumeration, Count and the change events expose. Add
 * and Remove by key update both stores and place list entries by binary search, ordering by value
 * and then by key, and raise Add, Remove, Move or Reset notifications along with a Count property
 * change. Values that implement INotifyPropertyChanged are subscribed, so a property change can
 * hide, show or reposition their element. A filter can be applied synchronously, or on a
 * BackgroundWorker that scans copies and hands sets of keys back to a completion handler; that
 * handler skips keys edited in the meantime. ObservableSet is a simpler sorted list of unique
 * values in default order, and KeyComparer forwards to IComparable.CompareTo.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace GuiClr.Containers
{
    /// <summary>
    /// Implementing IComparer&lt;Element&gt; lets the map pass itself to List.BinarySearch, so
    /// searches use the same value-then-key order as sorting.
    /// </summary>
    public class ObservableMap<Key,Value> : IList<Value>, INotifyPropertyChanged, INotifyCollectionChanged, IComparer<ObservableMap<Key,Value>.Element>
    {
        public ObservableMap()
        {
        }

        /// <summary>
        /// Clears m_comparison so CompareValues_ falls through to this comparer, then re-sorts with
        /// a single Reset. A null value leaves both orderings unset, so pass a comparer.
        /// </summary>
        public IComparer<Value> Comparer
        {
            set
            {
                m_comparer = value;
                m_comparison = null;
                Sort_();
            }
        }

        /// <summary>
        /// A non-null Comparison is used ahead of any comparer in CompareValues_; m_comparer is
        /// cleared here, so assigning null leaves no ordering at all.
        /// </summary>
        public Comparison<Value> Comparison
        {
            set
            {
                m_comparer = null;
                m_comparison = value;
                Sort_();
            }
        }

        /// <summary>
        /// Applies the new predicate at once; null makes every map entry visible.
        /// </summary>
        public Predicate<Value> Filter
        {
            set
            {
                UpdateFilter_(value, false);
            }
        }

        /// <summary>
        /// Treats the new predicate as stricter than the current one: it only removes visible
        /// entries and never re-adds entries that were hidden before.
        /// </summary>
        public void RefineFilter(Predicate<Value> filter)
        {
            UpdateFilter_(filter, true);
        }

        /// <summary>
        /// Removes visible entries that now fail, then, unless refining, inserts map entries that
        /// were hidden and now pass. Events are capped: after 128 individual notifications the rest
        /// are applied silently and one Reset follows, so removing 200 entries raises 128 Remove
        /// events and then a Reset.
        /// </summary>
        private void UpdateFilter_(Predicate<Value> filter, bool refineFilter)
        {
            m_filter = filter;
            // The snapshot is taken before removal, so keys removed in this pass are still in it
            // and are not re-added by the second loop.
            var previousKeys = refineFilter ? null : new HashSet<Key>(m_list.Select(e => e.Key));
            int nEvents = 0;

            // Walking backwards means RemoveAt never shifts an index still to be visited, and each
            // Remove event's index matches the list at that moment.
            for (int i = (m_list.Count - 1); i >= 0; --i)
            {
                if ((m_filter != null) && (m_filter(m_list[i].Value) == false))
                {
                    var value = m_list[i].Value;
                    m_list.RemoveAt(i);
                    if (nEvents < k_numEventsThreshold)
                    {
                        OnRemoved_(value, i);
                        ++nEvents;
                    }
                }
            }

            if (!refineFilter)
            {
                foreach (var keyValue in m_map)
                {
                    if (!previousKeys.Contains(keyValue.Key))
                    {
                        if ((m_filter == null) || m_filter(keyValue.Value))
                        {
                            var element = new Element() { Key = keyValue.Key, Value = keyValue.Value };
                            // The index is computed against the list as it stands, so each Add
                            // event's index is valid for listeners applying events in order.
                            var insertionIndex = GetInsertionIndex_(keyValue.Key, keyValue.Value);
                            if (insertionIndex >= m_list.Count)
                            {
                                m_list.Add(element);
                            }
                            else
                            {
                                m_list.Insert(insertionIndex, element);
                            }
                            if (nEvents < k_numEventsThreshold)
                            {
                                OnAdded_(keyValue.Value, insertionIndex);
                                ++nEvents;
                            }
                        }
                    }
                }
            }

            // If any changes went unreported, listeners must rebuild from scratch.
            if (nEvents >= k_numEventsThreshold)
            {
                OnReset_();
            }
        }

        /// <summary>
        /// The callback is subscribed after the internal completion handler, so it runs once the
        /// filtered results have been merged, or after a cancelled result has been ignored.
        /// </summary>
        public void SetFilterAsync(Predicate<Value> filter, Action<RunWorkerCompletedEventArgs> callback = null)
        {
            StartUpdateFilterWorker_(filter, false, callback);
        }

        public void RefineFilterAsync(Predicate<Value> filter, Action<RunWorkerCompletedEventArgs> callback = null)
        {
            StartUpdateFilterWorker_(filter, true, callback);
        }

        /// <summary>
        /// Cancels any running worker and starts a fresh one. m_filter is set at once, so Add and
        /// item property changes during the run already use the new predicate. The worker gets
        /// copies of the map and list so it never reads collections being edited on this thread.
        /// </summary>
        private void StartUpdateFilterWorker_(Predicate<Value> filter, bool refineFilter, Action<RunWorkerCompletedEventArgs> callback)
        {
            // The null-conditional check yields false when no worker has been created yet.
            if (m_lastUpdateFilterWorker?.IsBusy ?? false)
            {
                m_lastUpdateFilterWorker.CancelAsync();
            }

            m_lastUpdateFilterWorker = new BackgroundWorker();
            m_lastUpdateFilterWorker.DoWork += UpdateFilterAsyncDoWork_;
            m_lastUpdateFilterWorker.RunWorkerCompleted += UpdateFilterAsyncCompleted_;
            if (callback != null)
            {
                m_lastUpdateFilterWorker.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs args) => { callback(args); };
            }
            m_lastUpdateFilterWorker.WorkerSupportsCancellation = true;

            // A fresh set starts recording keys edited while this worker runs and drops any set
            // left by an earlier, cancelled worker.
            m_updatedDuringAsyncFilter = new HashSet<Key>();

            m_filter = filter;
            var map = new Dictionary<Key,Value>(m_map);
            var list = new List<Element>(m_list);

            m_lastUpdateFilterWorker.RunWorkerAsync(Tuple.Create(map, list, filter, refineFilter));
        }

        /// <summary>
        /// Runs on a worker thread and only reads the copied map and list and calls the predicate.
        /// It produces keysToRemove, the visible keys that fail the filter, and keysToAdd, the
        /// hidden keys that pass; the live collections are left untouched. Cancellation is polled
        /// every 128 items and between phases.
        /// </summary>
        private void UpdateFilterAsyncDoWork_(object sender, DoWorkEventArgs args)
        {
            var arguments = (Tuple<Dictionary<Key,Value>,List<Element>,Predicate<Value>,bool>)args.Argument;
            var worker = (BackgroundWorker)sender;

            var map = arguments.Item1;
            var list = arguments.Item2;
            var filter = arguments.Item3;
            var refineFilter = arguments.Item4;

            var keysToAdd = new HashSet<Key>();
            var keysToRemove = new HashSet<Key>();
            // Keys from the copied list mark what was visible at snapshot time; in the second pass
            // those keys are skipped.
            var listKeys = new HashSet<Key>(list.Select(e => e.Key));

            try
            {
                for (int i = (list.Count - 1); i >= 0; --i)
                {
                    try
                    {
                        if ((filter != null) && (filter(list[i].Value) == false))
                        {
                            keysToRemove.Add(list[i].Key);
                        }
                    }
                    catch (Exception e) when (e is NullReferenceException || e is ObjectDisposedException)
                    {
                        // This happens if Value is a type that doesn't override Equality and the calling code
                        // deletes the object while the predicate is running.  We can just ignore this and
                        // assume the update will be cancelled.
                    }

                    // With 300 list entries, cancellation is checked at i = 256, 128 and 0.
                    if ((i % k_numEventsThreshold) == 0)
                    {
                        if (worker.CancellationPending)
                        {
                            throw new OperationCanceledException();
                        }
                    }
                }

                if (worker.CancellationPending)
                {
                    throw new OperationCanceledException();
                }

                if (!refineFilter)
                {
                    int i = 0;
                    foreach (var keyValue in map)
                    {
                        try
                        {
                            if (!listKeys.Contains(keyValue.Key))
                            {
                                if ((filter == null) || filter(keyValue.Value))
                                {
                                    keysToAdd.Add(keyValue.Key);
                                }
                            }
                        }
                        catch (Exception e) when (e is NullReferenceException || e is ObjectDisposedException)
                        {
                            // This happens if Value is a type that doesn't override Equality and the calling code
                            // deletes the object while the predicate is running.  We can just ignore this and
                            // assume the update will be cancelled.
                        }

                        // The post-increment checks cancellation at the 1st, 129th, 257th and
                        // later map entries.
                        if ((i++ % k_numEventsThreshold) == 0)
                        {
                            if (worker.CancellationPending)
                            {
                                throw new OperationCanceledException();
                            }
                        }
                    }
                }

                if (worker.CancellationPending)
                {
                    throw new OperationCanceledException();
                }

                // The result is read only by UpdateFilterAsyncCompleted_, which casts it back to
                // this exact tuple type.
                args.Result = Tuple.Create(keysToAdd, keysToRemove);
            }
            catch (OperationCanceledException)
            {
                // Setting Cancel makes the completion handler see Cancelled and return before
                // reading Result.
                args.Cancel = true;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the synchronization context captured when the
        /// worker was started, so when started from a UI thread it runs there and may edit the live
        /// collections.
        /// </summary>
        private void UpdateFilterAsyncCompleted_(object sender, RunWorkerCompletedEventArgs args)
        {
            var worker = (BackgroundWorker)sender;

            // Results from a cancelled worker, or from an older worker finishing after a newer one
            // started, are discarded.
            if (args.Cancelled || worker.CancellationPending || (worker != m_lastUpdateFilterWorker))
            {
                return;
            }

            var result = ((Tuple<HashSet<Key>,HashSet<Key>>)args.Result);
            var keysToAdd = result.Item1;
            var keysToRemove = result.Item2;

            // Keys edited during the run were already placed by Add, Remove or
            // OnItemPropertyChanged_ using the new m_filter, so the worker's older decision for
            // them is dropped.
            if (m_updatedDuringAsyncFilter != null)
            {
                keysToAdd.ExceptWith(m_updatedDuringAsyncFilter);
                keysToRemove.ExceptWith(m_updatedDuringAsyncFilter);
            }

            // Setting this to null stops recording until the next async filter starts.
            m_updatedDuringAsyncFilter = null;

            // For example, 100 additions and 40 removals total 140, which is not below 128, so one
            // Reset replaces the individual events.
            bool sendModifiedEvents = ((keysToAdd.Count + keysToRemove.Count) < k_numEventsThreshold);

            for (int i = (m_list.Count - 1); i >= 0; --i)
            {
                if (keysToRemove.Contains(m_list[i].Key))
                {
                    var toRemove = m_list[i].Value;
                    m_list.RemoveAt(i);
                    if (sendModifiedEvents)
                    {
                        OnRemoved_(toRemove, i);
                    }
                }
            }

            // Drops keys deleted from the map since the snapshot, so that m_map[key] below cannot
            // miss.
            keysToAdd.IntersectWith(m_map.Keys);
            foreach (var element in keysToAdd.Select(key => new Element() { Key = key, Value = m_map[key] }))
            {
                var insertionIndex = GetInsertionIndex_(element.Key, element.Value);
                if (insertionIndex >= m_list.Count)
                {
                    m_list.Add(element);
                }
                else
                {
                    m_list.Insert(insertionIndex, element);
                }
                if (sendModifiedEvents)
                {
                    OnAdded_(element.Value, insertionIndex);
                }
            }

            if (!sendModifiedEvents)
            {
                OnReset_();
            }
        }

        /// <summary>
        /// Inserts or replaces an entry. A replacement removes the old visible element with a
        /// Remove event and then adds the new one with an Add event if it passes the filter. The
        /// old value is unsubscribed before the new one is subscribed, so re-adding the same
        /// instance leaves one subscription.
        /// </summary>
        public void Add(Key key, Value value)
        {
            var element = new Element() { Key = key, Value = value };
            // This must run before m_map[key] is overwritten, because GetIndexOf_ searches using
            // the stored value.
            int index = GetIndexOf_(key);

            if (m_map.TryGetValue(key, out Value existing) && (existing is INotifyPropertyChanged))
            {
                ((INotifyPropertyChanged)existing).PropertyChanged -= OnItemPropertyChanged_;
            }

            if (index >= 0)
            {
                var toRemove = m_list[index].Value;
                m_list.RemoveAt(index);
                OnRemoved_(toRemove, index);
            }

            m_map[key] = value;
            // Marks the key so a pending async filter result does not undo this placement.
            m_updatedDuringAsyncFilter?.Add(key);

            if (value is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)value).PropertyChanged += OnItemPropertyChanged_;
            }

            if ((m_filter == null) || m_filter(value))
            {
                var insertionIndex = GetInsertionIndex_(key, value);
                if (insertionIndex >= m_list.Count)
                {
                    m_list.Add(element);
                }
                else
                {
                    m_list.Insert(insertionIndex, element);
                }
                OnAdded_(value, insertionIndex);
            }
        }

        /// <summary>
        /// The getter reads the dictionary, so a missing key throws KeyNotFoundException even for
        /// entries hidden by the filter; the setter is Add.
        /// </summary>
        public Value this[Key key]
        {
            get
            {
                return m_map[key];
            }

            set
            {
                Add(key, value);
            }
        }

        /// <summary>
        /// Looks in the full map, so values hidden by the filter are still found.
        /// </summary>
        public bool TryGetValue(Key key, out Value value)
        {
            if (m_map.TryGetValue(key, out value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The list index is found before the map entry is deleted, because GetIndexOf_ needs the
        /// stored value. A key that is not present changes nothing and raises no event.
        /// </summary>
        public void Remove(Key key)
        {
            var index = GetIndexOf_(key);
            if (m_map.TryGetValue(key, out Value existing))
            {
                if (existing is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)existing).PropertyChanged -= OnItemPropertyChanged_;
                }
                m_map.Remove(key);
            }

            if (index >= 0)
            {
                var toRemove = m_list[index].Value;
                m_list.RemoveAt(index);
                OnRemoved_(toRemove, index);
            }
        }

        /// <summary>
        /// Counts visible entries only; the map can hold more.
        /// </summary>
        public int Count { get { return m_list.Count; } }
        public bool IsReadOnly { get { return false; } }

        /// <summary>
        /// Cancelling makes the completion handler ignore that worker's result, so entries from
        /// before Clear are not re-added. Handlers are detached from every value, and one Reset is
        /// raised.
        /// </summary>
        public void Clear()
        {
            if (m_lastUpdateFilterWorker?.IsBusy ?? false)
            {
                m_lastUpdateFilterWorker.CancelAsync();
            }

            foreach (var value in m_map.Values)
            {
                if (value is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)value).PropertyChanged -= OnItemPropertyChanged_;
                }
            }

            m_list.Clear();
            m_map.Clear();
            OnReset_();
        }

        /// <summary>
        /// Each IList&lt;Value&gt; member that would add, insert, remove or search by value throws,
        /// because entries enter only with a key through Add(Key, Value).
        /// </summary>
        public void Add(Value item)
        {
            throw new InvalidOperationException("Cannot Add() an item to an ObservableMap.");
        }

        public void Insert(int index, Value item)
        {
            throw new InvalidOperationException("Cannot Insert() an item to an ObservableMap.");
        }

        public bool Remove(Value item)
        {
            throw new InvalidOperationException("Cannot Remove() an item from an ObservableMap.");
        }

        public void RemoveAt(int index)
        {
            throw new InvalidOperationException("Cannot RemoveAt() an item on an ObservableMap.");
        }

        /// <summary>
        /// The index is a position in the sorted, filtered list, not a key.
        /// </summary>
        public Value this[int index]
        {
            get
            {
                return m_list[index].Value;
            }

            set
            {
                throw new InvalidOperationException("Cannot Insert() an item to an ObservableMap.");
            }
        }

        public int IndexOf(Value item)
        {
            throw new InvalidOperationException("Cannot IndexOf() on an ObservableMap.");
        }

        public bool Contains(Value item)
        {
            throw new InvalidOperationException("Cannot Contains() on an ObservableMap.");
        }

        /// <summary>
        /// Copies visible values in list order; the array must have room for Count values from
        /// arrayIndex on.
        /// </summary>
        public void CopyTo(Value[] array, int arrayIndex)
        {
            var i = arrayIndex;
            foreach (var element in m_list)
            {
                array[i] = element.Value;
                ++i;
            }
        }

        /// <summary>
        /// Enumerates visible values in sorted order; editing the map during enumeration makes the
        /// List enumerator throw.
        /// </summary>
        public IEnumerator<Value> GetEnumerator()
        {
            foreach (var element in m_list)
            {
                yield return element.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (var element in m_list)
            {
                yield return element.Value;
            }
        }

        /// <summary>
        /// Lazily yields every stored value in dictionary order, including values hidden by the
        /// filter, and without sorting.
        /// </summary>
        public IEnumerable<Value> AllValues
        {
            get
            {
                return m_map.Select(e => e.Value);
            }
        }

        /// <summary>
        /// Checks the full map, so it returns true for hidden entries.
        /// </summary>
        public bool ContainsKey(Key key)
        {
            return m_map.ContainsKey(key);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// Raised with the changed item, not the map, as sender.
        /// </summary>
        public event PropertyChangedEventHandler CollectionItemPropertyChanged;

        private void OnPropertyChanged_(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private void OnCollectionItemPropertyChanged_(object sender, string name)
        {
            if (CollectionItemPropertyChanged != null)
            {
                CollectionItemPropertyChanged(sender, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Each of Reset, Add and Remove also raises a Count property change, even when the count
        /// has not changed.
        /// </summary>
        private void OnReset_()
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            OnPropertyChanged_("Count");
        }

        private void OnAdded_(Value item, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
            }
            OnPropertyChanged_("Count");
        }

        private void OnRemoved_(Value item, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            }
            OnPropertyChanged_("Count");
        }

        /// <summary>
        /// The event arguments take the new index before the old one. No Count change is raised,
        /// because a move keeps the size.
        /// </summary>
        private void OnMoved_(Value item, int oldIndex, int newIndex)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex));
            }
        }

        /// <summary>
        /// Handles a property change on a stored value. A hidden value that now passes the filter
        /// is inserted, a visible value that now fails is removed, and a visible value that still
        /// passes is moved if it now sorts out of place.
        /// </summary>
        private void OnItemPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is Value))
            {
                return;
            }

            OnCollectionItemPropertyChanged_(sender, e.PropertyName);
            var value = (Value)sender;
            // A linear search by reference is used because the changed value may no longer sit in
            // sorted order, which would make a binary search unreliable.
            var index = m_list.FindIndex(item => (object)value == (object)item.Value);
            if (index < 0)
            {
                if ((m_filter != null) && m_filter(value))
                {
                    // Our filter may have failed for the item being updated, possibly because of a dependency chain.
                    // We need to re-apply the filter.  Unfortunately, we do not have the key for the object we need
                    // to re-filter, so we need to search the entire collection for a matching item.  Equatable objects
                    // make this search much easier, but if the equality operator is not implemented we just need
                    // to search for a direct pointer match.  This will be faster in the case that the item is
                    // already present because its hash is likely to be quite different than all the others.
                    foreach (var keyValue in m_map)
                    {
                        var candidate = keyValue.Value;
                        // The key is unknown, so the map is scanned with Equals, which for a class
                        // without an override means the same instance.
                        if (candidate.Equals(value))
                        {
                            var element = new Element() { Key = keyValue.Key, Value = value };
                            var insertionIndex = GetInsertionIndex_(element.Key, value);
                            if (insertionIndex >= m_list.Count)
                            {
                                m_list.Add(element);
                            }
                            else
                            {
                                m_list.Insert(insertionIndex, element);
                            }
                            // Marks the key so a running async filter does not later hide the
                            // value again.
                            m_updatedDuringAsyncFilter?.Add(keyValue.Key);
                            OnAdded_(element.Value, insertionIndex);
                            break;
                        }
                    }
                }
                return;
            }

            if ((m_filter != null) && (m_filter(m_list[index].Value) == false))
            {
                var toRemove = m_list[index].Value;
                // Marks the key before RemoveAt, because the element's key is read from the list.
                m_updatedDuringAsyncFilter?.Add(m_list[index].Key);
                m_list.RemoveAt(index);
                OnRemoved_(toRemove, index);
                return;
            }

            // Check if the new value falls in the correct place.
            if (index == 0 || (CompareElements_(m_list[index - 1], m_list[index]) == -1))
            {
                if (index == (m_list.Count - 1) || (CompareElements_(m_list[index], m_list[index + 1]) == -1))
                {
                    // No sort needed.
                    return;
                }
            }

            {
                // Removing first lets GetInsertionIndex_ search a list that is still sorted. Both
                // indices then follow Move semantics: the old position before removal and the new
                // position in the final list.
                var removeIndex = index;
                // One of the two conditions failed, so find the new index.
                var element = m_list[index];
                m_list.RemoveAt(index);
                var insertionIndex = GetInsertionIndex_(element.Key, value);
                if (insertionIndex >= m_list.Count)
                {
                    m_list.Add(element);
                }
                else
                {
                    m_list.Insert(insertionIndex, element);
                }

                // If the element lands where it was, no event is raised.
                if (removeIndex != insertionIndex)
                {
                    OnMoved_(element.Value, removeIndex, insertionIndex);
                }
            }
        }

        /// <summary>
        /// List.Sort is not stable, but ties in value fall through to key order, so distinct
        /// non-null keys still give a fixed order. One Reset covers the whole reorder.
        /// </summary>
        private void Sort_()
        {
            m_list.Sort(CompareElements_);
            OnReset_();
        }

        /// <summary>
        /// Returns -1 when the key is absent or its value is hidden. The binary search can miss if
        /// the value's sort-relevant state changed after insertion, so it falls back to a scan by
        /// reference.
        /// </summary>
        private int GetIndexOf_(Key key)
        {
            Value value;
            if (!m_map.TryGetValue(key, out value))
            {
                return -1;
            }

            var element = new Element() { Key = key, Value = value };
            int index = m_list.BinarySearch(element, this);
            if (index >= 0)
            {
                return index;
            }
            return m_list.FindIndex(e => (object)e.Value == (object)value);
        }

        /// <summary>
        /// The complement of a failed search is where the new element belongs: with values [1, 3,
        /// 5], inserting 4 gives ~2, so the index is 2. When an equal element exists, its index is
        /// returned and the new element goes before it.
        /// </summary>
        private int GetInsertionIndex_(Key key, Value value)
        {
            var element = new Element() { Key = key, Value = value };
            int index = m_list.BinarySearch(element, this);
            if (index < 0)
            {
                return ~index;
            }
            return index;
        }

        /// <summary>
        /// Orders by value, then by key for ties. Values 2 and 2 with keys "a" and "b" give -1. If
        /// either key is null, the two elements compare as equal.
        /// </summary>
        private int CompareElements_(Element lhs, Element rhs)
        {
            int result = CompareValues_(lhs.Value, rhs.Value);
            if (result != 0)
            {
                // Defer to comparers
                return result;
            }
            if ((lhs.Key == null) || (rhs.Key == null))
            {
                // But don't crash on NULL keys
                return 0;
            }
            return m_keyComparer.Compare(lhs.Key, rhs.Key);
        }

        /// <summary>
        /// A Comparison, when set, is used in place of the comparer.
        /// </summary>
        private int CompareValues_(Value lhs, Value rhs)
        {
            if (m_comparison != null)
            {
                return m_comparison(lhs, rhs);
            }
            return m_comparer.Compare(lhs, rhs);
        }

        /// <summary>
        /// Used by List.BinarySearch through the IComparer&lt;Element&gt; interface.
        /// </summary>
        public int Compare(Element lhs, Element rhs)
        {
            return CompareElements_(lhs, rhs);
        }

        /// <summary>
        /// Element is a struct, so m_list[i] returns a copy; setting its properties does not change
        /// the list.
        /// </summary>
        public struct Element
        {
            public Key Key { get; set; }
            public Value Value { get; set; }
        }

        /// <summary>
        /// This value caps the number of individual change events in one batch and sets how often
        /// the worker polls for cancellation.
        /// </summary>
        private const int k_numEventsThreshold = 128;
        /// <summary>
        /// Holds every entry, whatever the filter.
        /// </summary>
        private Dictionary<Key,Value> m_map = new Dictionary<Key, Value>();
        /// <summary>
        /// Holds only entries passing m_filter, sorted by CompareElements_; binary searches depend
        /// on that order.
        /// </summary>
        private List<Element> m_list = new List<Element>();
        private IComparer<Value> m_comparer = System.Collections.Generic.Comparer<Value>.Default;
        /// <summary>
        /// Used only when two values tie, so Key needs a default ordering once ties can occur.
        /// </summary>
        private IComparer<Key> m_keyComparer = System.Collections.Generic.Comparer<Key>.Default;
        private Comparison<Value> m_comparison;
        private Predicate<Value> m_filter;
        /// <summary>
        /// Only the newest worker is kept; the completion handler compares against it to discard
        /// older results.
        /// </summary>
        private BackgroundWorker m_lastUpdateFilterWorker;
        /// <summary>
        /// Non-null only between starting an async filter and its completion; it records keys
        /// edited meanwhile.
        /// </summary>
        private HashSet<Key> m_updatedDuringAsyncFilter;
    }

    /// <summary>
    /// Keeps unique values sorted by the default comparer of Value, using List.BinarySearch for
    /// every lookup. It also implements the non-generic IList so callers using that interface can
    /// add items.
    /// </summary>
    public class ObservableSet<Value> : IList<Value>, System.Collections.IList, INotifyPropertyChanged, INotifyCollectionChanged
    {
        public ObservableSet()
        {
        }

        public int Count { get { return m_list.Count; } }
        public bool IsReadOnly { get { return false; } }

        public void Clear()
        {
            m_list.Clear();
            OnReset_();
        }

        public void Add(Value item)
        {
            Add_(item);
        }

        /// <summary>
        /// Returns -1 and raises no event for a duplicate; otherwise it returns the sorted
        /// insertion index, which the non-generic Add passes back as IList requires.
        /// </summary>
        private int Add_(Value item)
        {
            int indexOf = m_list.BinarySearch(item);

            if (indexOf >= 0)
            {
                return -1;
            }

            indexOf = ~indexOf;
            if (indexOf > m_list.Count)
            {
                throw new InvalidOperationException("Invalid insertion location");
            }
            m_list.Insert(indexOf, item);
            OnAdded_(item, indexOf);
            return indexOf;
        }

        /// <summary>
        /// Positions come from sort order, so inserting at an index is refused.
        /// </summary>
        public void Insert(int index, Value item)
        {
            throw new InvalidOperationException("Cannot Insert() an item to an ObservableMap.");
        }

        /// <summary>
        /// Finds the item by binary search, and returns false when it is absent.
        /// </summary>
        public bool Remove(Value item)
        {
            int index = m_list.BinarySearch(item);

            if (index < 0 || index >= m_list.Count)
            {
                return false;
            }

            var toRemove = m_list[index];
            m_list.RemoveAt(index);
            OnRemoved_(toRemove, index);
            return true;
        }

        /// <summary>
        /// The index is checked before use so the exception names the argument.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index < 0 || index >= m_list.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index, "Attempted to RemoveAt() an item at an invalid index");
            }

            var toRemove = m_list[index];
            m_list.RemoveAt(index);
            OnRemoved_(toRemove, index);
        }

        /// <summary>
        /// Reads by sorted position; the setter throws, since placing a value at an index would
        /// break the order.
        /// </summary>
        public Value this[int index]
        {
            get
            {
                return m_list[index];
            }

            set
            {
                throw new InvalidOperationException("Cannot Insert() an item to an ObservableMap.");
            }
        }

        /// <summary>
        /// Returns -1 for any negative search result instead of its complement.
        /// </summary>
        public int IndexOf(Value item)
        {
            int indexOf = m_list.BinarySearch(item);

            if (indexOf < 0 || indexOf >= m_list.Count)
            {
                return -1;
            }

            return indexOf;
        }

        public bool Contains(Value item)
        {
            int index = m_list.BinarySearch(item);
            return (index >= 0 && index < m_list.Count);
        }

        public void CopyTo(Value[] array, int arrayIndex)
        {
            m_list.CopyTo(array, arrayIndex);
        }

        public IEnumerator<Value> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged_(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void OnReset_()
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            OnPropertyChanged_("Count");
        }

        private void OnAdded_(Value item, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
            }
            OnPropertyChanged_("Count");
        }

        private void OnRemoved_(Value item, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            }
            OnPropertyChanged_("Count");
        }

        private void OnMoved_(Value item, int oldIndex, int newIndex)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex));
            }
        }

        /// <summary>
        /// A value that cannot be cast to Value throws InvalidCastException.
        /// </summary>
        public int Add(object value)
        {
            return Add_((Value)value);
        }

        public bool Contains(object value)
        {
            return Contains((Value)value);
        }

        public int IndexOf(object value)
        {
            return IndexOf((Value)value);
        }

        /// <summary>
        /// Forwards to the generic Insert, so it also throws.
        /// </summary>
        public void Insert(int index, object value)
        {
            Insert(index, (Value)value);
        }

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The removed-or-not result is dropped, because IList.Remove returns void.
        /// </summary>
        public void Remove(object value)
        {
            Remove((Value)value);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return m_list[index];
            }

            set
            {
                throw new InvalidOperationException("Cannot Insert() an item to an ObservableMap.");
            }
        }

        /// <summary>
        /// Delegates to the list's ICollection.CopyTo, which handles arrays of any compatible
        /// element type.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            ((System.Collections.ICollection)m_list).CopyTo(array, index);
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// No internal locking is done; callers that share the set across threads can lock on this
        /// object.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        private bool m_holdNotifications;
        private List<Value> m_list = new List<Value>();
    }

    // Used as a comparer for the priority queue
    internal class KeyComparer<T> : IComparer<T> where T : IComparable
    {
        #region IComparer<T> Members

        /// <summary>
        /// Forwards to x.CompareTo, so x must not be null.
        /// </summary>
        public int Compare(T x, T y)
        {
            return x.CompareTo(y);
        }

        #endregion
    }

}
