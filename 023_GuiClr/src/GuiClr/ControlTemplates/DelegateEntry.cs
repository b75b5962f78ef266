using System;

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
}
