/*
 * Maps weakly held keys to strongly held values: each entry keeps its value alive as long as the
 * key object survives, and the entry is dropped once the key is collected. Pairs are grouped in
 * lists by the key's hash code, and keys are matched by reference identity. Operations prune pairs
 * with dead keys from the list they touch. Every eleventh write or hundred-and-first read since
 * the last sweep triggers a sweep over every list. Count tracks stored pairs and falls only when
 * pruning removes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Containers {
    public class WeakKeyDictionary<TKey, TValue> : IDictionary<TKey, TValue>,
        ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>,
                 IEnumerable {
        /// <summary>
        /// The getter returns default(TValue) rather than throwing for an absent key; the setter
        /// delegates to Add.
        /// </summary>
        public TValue this[TKey key] {
            get { TValue value = default(TValue); TryGetValue(key, out value); return value; }
            set { Add(key, value); }
        }


        public void Add(KeyValuePair<TKey, TValue> item) { Add(item.Key, item.Value); }
        /// <summary>
        /// A null key throws; a null value returns at once, leaving any existing value for that key
        /// unchanged. For a live key already present, the value is overwritten in place and Count
        /// is unchanged; otherwise one pair is appended and Count rises by one.
        /// </summary>
        public void Add(TKey key, TValue value) {
            if (key == null) { throw new ArgumentNullException(); }
            if (value == null) { return; }
            ++m_writeCount;
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { list = new List<WeakKeyDictionaryPair>(); m_dict.Add(key.GetHashCode(), list); }
            bool needClean = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                if (pair.Key.Target == null) { needClean = true; continue; }
                // The value is assigned directly, with no weak reference, so this dictionary now
                // keeps it alive until the key dies or the entry is removed.
                if (pair.Key.Target == (object)key) { pair.Value = value; if (needClean) { CleanList_(list); } return; }
            }
            if (needClean) { CleanList_(list); }
            WeakKeyDictionaryPair p = new WeakKeyDictionaryPair();
            p.Key = new WeakReference(key);
            p.Value = value;
            list.Add(p);
            ++m_count;
        }
        public bool Remove(TKey key) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_writeCount;
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool ret = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                // Clearing the key's target makes CleanList_ drop the pair and decrement Count,
                // and nulling Value releases this dictionary's hold on the value at once.
                if (pair.Key.Target == (object)key) { ret = true; pair.Key.Target = null; pair.Value = null; break; }
            }
            CleanList_(list); return ret;
        }
        public bool Remove(KeyValuePair<TKey, TValue> p) {
            if (p.Key == null) { throw new ArgumentNullException(); }
            ++m_writeCount;
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(p.Key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool ret = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                // The value is compared by reference identity with the stored object, not by
                // Equals.
                if (pair.Key.Target == (object)p.Key && pair.Value == (object)p.Value) { ret = true; pair.Key.Target = null; pair.Value = null; break; }
            }
            CleanList_(list); return ret;
        }
        /// <summary>
        /// This tells if the key is in the dictionary, not reference equality for values.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            // Reads count towards the limit of 100 before the sweep runs.
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { value = default(TValue); return false; }
            bool needClean = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                if (pair.Key.Target == null) { needClean = true; continue; }
                // Only the key needs a liveness check, because the value is held strongly and
                // can't have been collected.
                if (pair.Key.Target == (object)key) { if (needClean) { CleanList_(list); } value = (TValue)pair.Value; return true; }
            }
            if (needClean) { CleanList_(list); }
            value = default(TValue); return false;
        }
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
            return GetEnumerator_();
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator_();
        }

        /// <summary>
        /// Shared by both GetEnumerator overloads. It copies live pairs into a list, so callers
        /// enumerate a snapshot. The key target is read once into a local, which keeps it alive for
        /// the cast. Pairs with dead keys are skipped but not pruned.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator_() {
            List<KeyValuePair<TKey, TValue>> list = new List<KeyValuePair<TKey, TValue>>();
            foreach (List<WeakKeyDictionaryPair> dictList in m_dict.Values) {
                foreach (WeakKeyDictionaryPair pair in dictList) {
                    object target = pair.Key.Target;
                    if (target == null) { continue; }
                    list.Add(new KeyValuePair<TKey, TValue>((TKey)target, (TValue)pair.Value));
                }
            }
            return list.GetEnumerator();
        }
        /// <summary>
        /// Also resets the read and write counters, so the next sweep needs a fresh 10 writes or
        /// 100 reads.
        /// </summary>
        public void Clear() { m_dict.Clear(); m_count = 0; m_readCount = 0; m_writeCount = 0; }
        public ICollection<TKey> Keys {
            get {
                throw new NotImplementedException();
            }
        }
        public ICollection<TValue> Values {
            get {
                throw new NotImplementedException();
            }
        }
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
            throw new NotImplementedException();
        }
        public bool IsReadOnly {
            get { return false; }
        }
        /// <summary>
        /// Can include pairs whose key has been collected but that no prune or sweep has removed
        /// yet.
        /// </summary>
        public int Count { get { return m_count; } }
        public bool ContainsKey(TKey key) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool needClean = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                if (pair.Key.Target == null) { needClean = true; continue; }
                if (pair.Key.Target == (object)key) { if (needClean) { CleanList_(list); } return true; }
            }
            if (needClean) { CleanList_(list); }
            return false;
        }
        /// <summary>
        /// True only when the stored key and value are the very same objects as those in the given
        /// pair.
        /// </summary>
        public bool Contains(KeyValuePair<TKey, TValue> p) {
            if (p.Key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakKeyDictionaryPair> list = null;
            m_dict.TryGetValue(p.Key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool needClean = false;
            foreach (WeakKeyDictionaryPair pair in list) {
                if (pair.Key.Target == null) { needClean = true; continue; }
                if (pair.Key.Target == (object)p.Key && pair.Value == (object)p.Value) { if (needClean) { CleanList_(list); } return true; }
            }
            if (needClean) { CleanList_(list); }
            return false;
        }
        /// <summary>
        /// Keeps only the pairs whose key is still alive, reusing the same list object, and lowers
        /// m_count by the number removed. For example, 4 pairs with 2 dead keys leave 2, and Count
        /// drops by 2.
        /// </summary>
        private void CleanList_(List<WeakKeyDictionaryPair> list) {
            int origcount = list.Count;
            IEnumerable<WeakKeyDictionaryPair> clean = new List<WeakKeyDictionaryPair>(from pair in list where pair.Key.Target != null select pair);
            list.Clear(); list.AddRange(clean);
            m_count -= (origcount - list.Count);
        }
        /// <summary>
        /// The hash codes of emptied lists are collected first and removed afterwards, since
        /// changing m_dict while iterating its keys would throw. Both counters restart at zero.
        /// </summary>
        private void Cull_() {
            // Remove anything from dict that doesn't live in weak reference land anymore.
            List<int> removelist = new List<int>();
            foreach (int index in m_dict.Keys) {
                List<WeakKeyDictionaryPair> list = m_dict[index];
                if (list == null) { removelist.Add(index); continue; }
                CleanList_(list);
                if (m_dict[index].Count == 0) { removelist.Add(index); }
            }
            foreach (int index in removelist) {
                m_dict.Remove(index);
            }
            m_readCount = 0; m_writeCount = 0;
        }
        /// <summary>
        /// Maps a hash code to every pair whose key has that hash, including different keys that
        /// collide.
        /// </summary>
        private Dictionary<int, List<WeakKeyDictionaryPair>> m_dict = new Dictionary<int, List<WeakKeyDictionaryPair>>();
        private int m_count;
        private int m_readCount;
        private int m_writeCount;
        /// <summary>
        /// A sweep runs when a counter exceeds its limit, so 101 reads or 11 writes.
        /// </summary>
        private static readonly int mk_readCullLimit = 100;
        private static readonly int mk_writeCullLimit = 10;

    }
    /// <summary>
    /// Value is a plain object field, so the pair holds the value strongly, while Key is weak.
    /// </summary>
    internal class WeakKeyDictionaryPair {
        public WeakReference Key;
        public object Value;
    }
}
