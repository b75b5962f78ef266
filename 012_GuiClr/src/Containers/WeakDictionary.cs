/*
 * Keeps key/value associations in which both the key and the value are held only through weak
 * references, so an entry disappears once either object is garbage collected. Pairs sit in lists
 * grouped by the key's hash code, and every lookup walks one such list comparing keys by reference
 * identity. Each public call counts as a read or a write; the calls prune dead pairs from the one
 * list they touch, and crossing a read or write limit triggers a sweep of every list. Count
 * follows the stored pairs and only drops when a prune actually removes some.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace GuiClr.Containers {
    public class WeakDictionary<TKey, TValue> : IDictionary<TKey, TValue>,
      ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>,
             IEnumerable {
        /// <summary>
        /// The getter returns default(TValue) instead of throwing when the key is absent or its
        /// value has been collected; the setter goes through Add, so it either replaces or appends.
        /// </summary>
        public TValue this[TKey key] {
            get { TValue value = default(TValue); TryGetValue(key, out value); return value; }
            set { Add(key, value); }
        }


        public void Add(KeyValuePair<TKey, TValue> item) { Add(item.Key, item.Value); }
        /// <summary>
        /// A null key throws, while a null value returns before anything happens, so nothing is
        /// stored and any existing entry for the key is left as it was. A live pair with the same
        /// key gets a fresh weak reference to the new value without changing Count; otherwise a new
        /// pair is appended and Count grows by one.
        /// </summary>
        public void Add(TKey key, TValue value) {
            if (key == null) { throw new ArgumentNullException(); }
            if (value == null) { return; }
            ++m_writeCount;
            // With a limit of 10, the eleventh write since the last sweep runs Cull_, which resets
            // both counters to zero.
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { list = new List<WeakDictionaryPair>(); m_dict.Add(key.GetHashCode(), list); }
            bool needClean = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == null || pair.Value.Target == null) { needClean = true; continue; }
                // Keys match by identity, so an equal but distinct key object becomes a separate
                // pair in the same list. Replacing Value works inside foreach because the pair is
                // a class instance; the list is pruned only just before returning, so the loop
                // never continues over a changed list.
                if (pair.Key.Target == (object)key) { pair.Value = new WeakReference(value); if (needClean) { CleanList_(list); } return; }
            }
            if (needClean) { CleanList_(list); }
            WeakDictionaryPair p = new WeakDictionaryPair();
            p.Key = new WeakReference(key);
            p.Value = new WeakReference(value);
            list.Add(p);
            ++m_count;
        }
        /// <summary>
        /// A found entry is removed by clearing its value's weak target, which makes CleanList_
        /// drop it and lower Count, together with any other dead pairs in that list.
        /// </summary>
        public bool Remove(TKey key) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_writeCount;
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool ret = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == (object)key) { ret = true; pair.Value.Target = null; break; }
            }
            CleanList_(list); return ret;
        }
        /// <summary>
        /// Matches only when both the key and the value are the very same objects as those in the
        /// given pair.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> p) {
            if (p.Key == null) { throw new ArgumentNullException(); }
            ++m_writeCount;
            if (m_writeCount > mk_writeCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(p.Key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool ret = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == (object)p.Key && pair.Value.Target == (object)p.Value) { ret = true; pair.Value.Target = null; break; }
            }
            CleanList_(list); return ret;
        }
        /// <summary>
        /// This tells if the key is in the dictionary, not reference equality for values.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            // With a limit of 100, the hundred-and-first read since the last sweep runs Cull_.
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { value = default(TValue); return false; }
            bool needClean = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == null || pair.Value.Target == null) { needClean = true; continue; }
                if (pair.Key.Target == (object)key) { if (needClean) { CleanList_(list); } value = (TValue)pair.Value.Target; return true; }
            }
            if (needClean) { CleanList_(list); }
            value = default(TValue); return false;
        }
        /// <summary>
        /// Builds a snapshot list, so later changes or collections don't affect the enumeration.
        /// Each target is read once into a local, which keeps it alive between the null check and
        /// the cast. Dead pairs are skipped here but not pruned, so Count still includes them.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
            List<KeyValuePair<TKey, TValue>> list = new List<KeyValuePair<TKey, TValue>>();
            foreach (List<WeakDictionaryPair> dictList in m_dict.Values) {
                foreach (WeakDictionaryPair pair in dictList) {
                    object k = pair.Key.Target; object v = pair.Value.Target;
                    if (k == null || v == null) { continue; }
                    list.Add(new KeyValuePair<TKey, TValue>((TKey)k, (TValue)v));
                }
            }
            return list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        /// <summary>
        /// Resetting the read and write counters means the next sweep waits for a full 10 writes or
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
        /// May include pairs whose key or value was already collected but that no prune or sweep
        /// has reached yet.
        /// </summary>
        public int Count { get { return m_count; } }
        public bool ContainsKey(TKey key) {
            if (key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(key.GetHashCode(), out list);
            if (list == null) { return false; } bool needClean = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == null || pair.Value.Target == null) { needClean = true; continue; }
                if (pair.Key.Target == (object)key) { if (needClean) { CleanList_(list); } return true; }
            }
            if (needClean) { CleanList_(list); }
            return false;
        }
        public bool Contains(KeyValuePair<TKey, TValue> p) {
            if (p.Key == null) { throw new ArgumentNullException(); }
            ++m_readCount;
            if (m_readCount > mk_readCullLimit) { Cull_(); }
            List<WeakDictionaryPair> list = null;
            m_dict.TryGetValue(p.Key.GetHashCode(), out list);
            if (list == null) { return false; }
            bool needClean = false;
            foreach (WeakDictionaryPair pair in list) {
                if (pair.Key.Target == null || pair.Value.Target == null) { needClean = true; continue; }
                if (pair.Key.Target == (object)p.Key && pair.Value.Target == (object)p.Value) { if (needClean) { CleanList_(list); } return true; }
            }
            if (needClean) { CleanList_(list); }
            return false;
        }
        /// <summary>
        /// Rebuilds the list in place with only the pairs whose key and value are still alive, and
        /// subtracts the number removed from m_count. For example, a list of 3 with one dead pair
        /// ends with 2 and Count falls by 1. Because the same list object is kept, m_dict needs no
        /// update.
        /// </summary>
        private void CleanList_(List<WeakDictionaryPair> list) {
            int origcount = list.Count;
            IEnumerable<WeakDictionaryPair> clean = new List<WeakDictionaryPair>(from pair in list where pair.Key.Target != null && pair.Value.Target != null select pair);
            list.Clear(); list.AddRange(clean);
            m_count -= (origcount - list.Count);
        }
        /// <summary>
        /// Prunes every list and then drops the lists that end up empty. Their hash codes are
        /// gathered first and removed in a second loop, because removing from m_dict while
        /// enumerating its keys would throw.
        /// </summary>
        private void Cull_() {
            // Remove anything from dict that doesn't live in weak reference land anymore.
            List<int> removelist = new List<int>();
            foreach (int index in m_dict.Keys) {
                List<WeakDictionaryPair> list = m_dict[index];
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
        /// Maps a key's hash code to the pairs whose keys share it; keys with colliding hashes
        /// share one list.
        /// </summary>
        private Dictionary<int, List<WeakDictionaryPair>> m_dict = new Dictionary<int, List<WeakDictionaryPair>>();
        private int m_count;
        private int m_readCount;
        private int m_writeCount;
        private static readonly int mk_readCullLimit = 100;
        private static readonly int mk_writeCullLimit = 10;


    }
    /// <summary>
    /// A class rather than a struct, so that assigning a field on a pair found in a list changes
    /// the stored entry.
    /// </summary>
    internal class WeakDictionaryPair {
        public WeakReference Key;
        public WeakReference Value;
    }


}
