/*
 * Stores event handlers through weak references so that the handler lists never keep them alive.
 * WeakReferenceList keeps delegates weakly and prunes collected ones whenever it is read or
 * searched. WeakDelegateMapBase maps an index to a weak event, which the indexer creates on first
 * lookup so callers can attach handlers with +=. The WeakDelegateMap subclasses raise the event
 * for one index, filling unused argument slots with null. Lookups and raises are counted, and past
 * a limit either one sweeps the map, dropping dead handlers and then every index whose event is
 * left empty.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection.Emit;

namespace GuiClr
{
  /// <summary>
  /// Only the delegate object itself is held weakly, so an entry lives only while other code keeps
  /// that same delegate instance reachable.
  /// </summary>
  internal class WeakReferenceList<DelegateT> where DelegateT : class
  {
    private List<WeakReference> m_references = new List<WeakReference>();

    public void Add(DelegateT delegat)
    {
      var reference = new WeakReference(delegat);
      m_references.Add(reference);
    }

    /// <summary>
    /// Walks backwards so RemoveAt never shifts an entry not yet visited, and drops collected
    /// entries along with the match. With the class constraint, == compares references, so only the
    /// very instance that was added is removed, not an equal delegate.
    /// </summary>
    public void Remove(DelegateT delegat)
    {
      for (var index = m_references.Count - 1; index >= 0; index--)
      {
        var target = m_references[index].Target as DelegateT;
        // if in dead entry or if entry matches
        if (target == null || target == delegat)
        {
          m_references.RemoveAt(index);
        }
      }
    }

    /// <summary>
    /// Returns a snapshot, newest first because the scan runs from the end, and prunes dead
    /// references as it goes; for example, stored [a, b collected, c] yields [c, a] and leaves [a,
    /// c]. Callers loop over the copy, so handlers may add or remove entries while it is being
    /// invoked.
    /// </summary>
    public IEnumerable<DelegateT> Delegates
    {
      get
      {
        var delegates = new List<DelegateT>();

        for (int index = m_references.Count - 1; index >= 0; index--)
        {
          var target = m_references[index].Target as DelegateT;
          if (target == null)
          {
            // remove dead entries
            m_references.RemoveAt(index);
            continue;
          }
          delegates.Add(target);
        }
        return delegates;
      }
    }
  }

  /// <summary>
  /// Unused argument slots are typed object, so each Raise overload passes null for them.
  /// </summary>
  public class WeakDelegateMap<IndexT, DelegateT> : WeakDelegateMapBase<IndexT, DelegateT, object, object, object>
    where DelegateT : class
  {
    public void Raise(IndexT idx)
    {
      Raise_(idx, null, null, null);
    }
  }

  public class WeakDelegateMap<IndexT, DelegateT, Arg1> : WeakDelegateMapBase<IndexT, DelegateT, Arg1, object, object>
    where DelegateT : class
  {
    public void Raise(IndexT idx, Arg1 arg1)
    {
      Raise_(idx, arg1, null, null);
    }
  }

  public class WeakDelegateMap<IndexT, DelegateT, Arg1, Arg2> : WeakDelegateMapBase<IndexT, DelegateT, Arg1, Arg2, object>
    where DelegateT : class
  {
    public void Raise(IndexT idx, Arg1 arg1, Arg2 arg2)
    {
      Raise_(idx, arg1, arg2, null);
    }
  }

  public class WeakDelegateMap<IndexT, DelegateT, Arg1, Arg2, Arg3> : WeakDelegateMapBase<IndexT, DelegateT, Arg1, Arg2, Arg3>
    where DelegateT : class
  {
    public void Raise(IndexT idx, Arg1 arg1, Arg2 arg2, Arg3 arg3)
    {
      Raise_(idx, arg1, arg2, arg3);
    }
  }

  public abstract class WeakDelegateMapBase<IndexT, DelegateT, Arg1, Arg2, Arg3>
    where DelegateT : class
  {
    private readonly ConcurrentDictionary<IndexT, WeakEventBase<DelegateT, Arg1, Arg2, Arg3>> m_map = new ConcurrentDictionary<IndexT, WeakEventBase<DelegateT, Arg1, Arg2, Arg3>>();
    /// <summary>
    /// Read from configuration once per map instance; the indexer sweeps after this many lookups.
    /// </summary>
    private readonly int k_indexCullLimit = new GuiClr.Configs.ConfigItemManager().GetIntConfigItem(GuiClr.Configs.ConfigItemNames.DeadEntriesCullLimit);

    /// <summary>
    /// Calls since the last sweep; each counter goes back to zero when it passes its limit.
    /// </summary>
    private int m_indexes;
    private int m_raises;
    /// <summary>
    /// The test is strictly greater, so with 100 a sweep runs on the 101st raise and again after
    /// each further 101.
    /// </summary>
    private const int k_raiseCullLimit = 100;

    public WeakEventBase<DelegateT, Arg1, Arg2, Arg3> this[IndexT idx]
    {
      get
      {
        ++m_indexes;
        if (m_indexes > k_indexCullLimit)
        {
          m_indexes = 0;
          Cull_();
        }

        // The result is never null: a missing index gets a fresh empty WeakEvent, which is what
        // allows map[idx] += handler. The sweep runs first, so this call cannot drop the event it
        // returns.
        return m_map.GetOrAdd(idx, key => { return new WeakEvent<DelegateT, Arg1, Arg2, Arg3>(); });
      }
      set
      {
        // Replaces whatever event was stored for the index, together with its handlers.
        m_map.AddOrUpdate(idx, value, (key, oldValue) => { return value; });
      }
    }

    protected void Raise_(IndexT idx, Arg1 arg1, Arg2 arg2, Arg3 arg3)
    {
      ++m_raises;
      if (m_raises > k_raiseCullLimit)
      {
        m_raises = 0;
        Cull_();
      }
      WeakEventBase<DelegateT, Arg1, Arg2, Arg3> v;
      // Raising an index that was never looked up does nothing and, unlike the indexer, adds no
      // entry.
      if (m_map.TryGetValue(idx, out v))
        v.Raise_(arg1, arg2, arg3);
    }

    private void Cull_()
    {
      List<IndexT> staleIndexes = null;
      foreach (var kv in m_map)
      {
        // Dead handlers are pruned first, so an event whose subscribers were all collected counts
        // as empty.
        kv.Value.RemoveDeadEntries();
        // only collect the dead map items... item may not be empty when we do the collection
        if (kv.Value.IsEmpty)
        {
          // The key list is only allocated when something is stale, and keys are removed after the
          // scan instead of during it.
          if (staleIndexes == null)
            staleIndexes = new List<IndexT>();
          staleIndexes.Add(kv.Key);
        }
      }
      if (staleIndexes != null)
      {
        foreach (var idx in staleIndexes)
        {
          WeakEventBase<DelegateT, Arg1, Arg2, Arg3> t;
          m_map.TryRemove(idx, out t);
        }
      }
    }
  }
}
