using System;
using System.Collections.Generic;

namespace GuiClr.ControlTemplates
{
/// <summary>
/// One id's callback slot in a delegate map (the user, group, group-privilege and connection-type
/// maps), with the same rules as FavouriteDelegateEntry: adding and removing change the entry in
/// place and return it, so `map[id] += h` stores back the same instance.
/// </summary>
public class DelegateEntry<T> where T : Delegate
{
    public T pDelegate;

    public static DelegateEntry<T> operator +(DelegateEntry<T> pInstance, T pDelegate)
    {
        pInstance.pDelegate = (T)Delegate.Combine(pInstance.pDelegate, pDelegate);
        return pInstance;
    }

    public static DelegateEntry<T> operator -(DelegateEntry<T> pInstance, T pDelegate)
    {
        if (pInstance.pDelegate != null)
        {
            pInstance.pDelegate = (T)Delegate.Remove(pInstance.pDelegate, pDelegate);
        }
        return pInstance;
    }
}

/// <summary>
/// Callbacks by key, with the lazy-create rule of the other delegate maps: reading an unknown key
/// through the indexer stores an empty entry, GetDelegate never adds one.
/// </summary>
public class DelegateMap<TKey, T> where T : Delegate
{
    public DelegateEntry<T> this[TKey index]
    {
        get
        {
            if (!m_delegates.ContainsKey(index))
                m_delegates[index] = new DelegateEntry<T>();
            return m_delegates[index];
        }
        set
        {
            m_delegates[index] = value;
        }
    }

    public T GetDelegate(TKey index)
    {
        if (!m_delegates.ContainsKey(index))
            return null;
        return m_delegates[index].pDelegate;
    }

    readonly Dictionary<TKey, DelegateEntry<T>> m_delegates = new Dictionary<TKey, DelegateEntry<T>>();
}
}
