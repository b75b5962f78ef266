using System;
using System.Collections.ObjectModel;

namespace GuiClr
{
    /// <summary>
    /// Keeps an observable list in order as items are added (021's watch lists and their faces and
    /// alarms, sorted by name). In the root namespace, as EnumerableOps.
    /// </summary>
    public static class CollectionOps
    {
        /// <summary>
        /// Inserts the item before the first item for which goesBefore is true, else at the end.
        /// </summary>
        public static void SortAdd<T>(this ObservableCollection<T> collection, T item, Func<T, bool> goesBefore)
        {
            for (int i = 0; i < collection.Count; ++i)
            {
                if (goesBefore(collection[i]))
                {
                    collection.Insert(i, item);
                    return;
                }
            }
            collection.Add(item);
        }
    }

    /// <summary>
    /// One enum's value as another enum's member of the same number (021 reads the wire's expiry
    /// kinds as the watch lists' own).
    /// </summary>
    public static class EnumOps
    {
        public static TTo ToEnum<TFrom, TTo>(this TFrom value)
            where TFrom : struct
            where TTo : struct
        {
            return (TTo)Enum.ToObject(typeof(TTo), Convert.ToInt64(value));
        }
    }
}
