using System.Collections.Generic;

namespace GuiClr.Collections
{
    public interface IItemsProvider<T> : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when the items change; the count and ranges should then be fetched again.
        /// </summary>
        event VoidHandler ItemsChanged;

        /// <summary>
        /// Fetches the total number of items available.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Fetches a range of items.
        /// </summary>
        /// <param name="startIndex">The start index.</param>
        /// <param name="pageCount">Number of items to fetch.</param>
        IList<T> FetchRange(int startIndex, int pageCount);
    }
}
