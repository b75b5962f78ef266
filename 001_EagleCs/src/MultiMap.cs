/*
 * Maps each key to a collection of values, and subclasses choose the collection type. A List keeps
 * duplicates in insertion order, a HashSet drops duplicates, and a SortedSet orders values by a
 * supplied comparer. The base class creates a key's collection on its first Add and drops the key
 * when its last value is removed, so every stored key has at least one value.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace EagleCs
{
  public abstract class MultiMapBase<Key, Value, Collection> : IMultiMap<Key, Value>
      where Collection : ICollection<Value>
  {
    private Dictionary<Key, Collection> m_map = new Dictionary<Key, Collection>();

    protected abstract Collection CreateCollection_();

    public void Add(Key key, Value value)
    {
      Collection col;

      // The collection is created only when a key gets its first value, through the subclass
      // factory.
      if (!m_map.TryGetValue(key, out col))
      {
        col = CreateCollection_();
        m_map[key] = col;
      }

      col.Add(value);
    }

    public void Remove(Key key, Value value)
    {
      Collection col;
      if (!m_map.TryGetValue(key, out col))
        return;

      // List removes only the first matching occurrence. Removing an absent value leaves the
      // collection unchanged.
      col.Remove(value);
      if (col.Count == 0)
        m_map.Remove(key);
    }

    public bool ContainsKey(Key key)
    {
      return m_map.ContainsKey(key);
    }

    public bool Contains(Key key, Value value)
    {
      Collection col;
      return m_map.TryGetValue(key, out col) && col.Contains(value);
    }

    /// <summary>
    /// A missing key yields an empty sequence and is not added. A present key yields the stored
    /// collection itself, so it reflects later changes.
    /// </summary>
    public IEnumerable<Value> this[Key key]
    {
      get
      {
        Collection col;
        if (!m_map.TryGetValue(key, out col))
          return Enumerable.Empty<Value>();
        return col;
      }
    }

    public IEnumerator<KeyValuePair<Key, IEnumerable<Value>>> GetEnumerator()
    {
      // Each pair exposes the live collection, not a copy.
      foreach (var pair in m_map)
        yield return new KeyValuePair<Key, IEnumerable<Value>>(pair.Key, pair.Value);
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
      foreach (var pair in m_map)
        yield return new KeyValuePair<Key, IEnumerable<Value>>(pair.Key, pair.Value);
    }
  }

  public class MultiMap<Key, Value> : MultiMapBase<Key, Value, List<Value>>
  {
    protected override List<Value> CreateCollection_()
    {
      return new List<Value>();
    }
  }

  public class HashMultiMap<Key, Value> : MultiMapBase<Key, Value, HashSet<Value>>
  {
    protected override HashSet<Value> CreateCollection_()
    {
      return new HashSet<Value>();
    }
  }

  public class SortedMultiMap<Key, Value> : MultiMapBase<Key, Value, SortedSet<Value>>
  {
    IComparer<Value> m_comparer;

    public SortedMultiMap(IComparer<Value> comparer)
    {
      // A null comparer makes SortedSet use the default comparer for Value. Values that the
      // comparer ranks equal are kept once.
      m_comparer = comparer;
    }
    protected override SortedSet<Value> CreateCollection_()
    {
      return new SortedSet<Value>(m_comparer);
    }
  }
}
