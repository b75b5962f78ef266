/*
 * Keeps a newest-first list of focus-attention log entries, capped at fifty, with commands to
 * close the selected entry or clear all of them. AddLogEntry inserts at the front. The
 * collection's change handler then trims anything past the cap and disposes each entry it trims.
 * Entries removed by the commands or by Dispose are disposed before removal, while RemoveLogEntry
 * only removes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using GuiClr.ImagePanel.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionLog : ProxyBase, IDisposable
    {
        /// <summary>
        /// Maximum number of entries kept; after each add, every item from index 50 onward is
        /// removed.
        /// </summary>
        const int k_itemsLimit = 50;

        public FocusAttentionLog()
        {
            Items = new ObservableCollection<IFocusAttentionLogEntry>();
            Items.CollectionChanged += CollectionChanged_;

            CloseCommand = new Command(Close_);
            ClearAllCommand = new Command(ClearAll_);
        }

        public ObservableCollection<IFocusAttentionLogEntry> Items { get; }

        public IFocusAttentionLogEntry SelectedItem { get; set; }

        public ICommand ClearAllCommand { get; }

        public ICommand CloseCommand { get; }

        void ClearAll_()
        {
            // Walks a copy, because removing from Items while enumerating it directly would throw.
            foreach (var item in Items.ToList())
            {
                item.Dispose();
                Items.Remove(item);
            }
        }

        void Close_()
        {
            var item = SelectedItem;
            if (item != null)
            {
                item.Dispose();
                Items.Remove(item);
            }
        }

        #region IDisposeable implementation

        public void Dispose()
        {
            // Unhooked first, so the removals below do not run the trimming handler.
            Items.CollectionChanged -= CollectionChanged_;

            foreach (var item in Items.ToList())
            {
                item.Dispose();
                Items.Remove(item);
            }
        }

        #endregion

        public void AddLogEntry(IFocusAttentionLogEntry focusAttentionLogEntry)
        {
            // Each new entry is marked inactive before it is shown.
            focusAttentionLogEntry.Active = false;
            // Index 0 keeps the newest entry first. With 50 entries already present, this makes
            // 51, and the handler then removes the one at index 50, which is the oldest.
            Items.Insert(0, focusAttentionLogEntry);
        }

        public void RemoveLogEntry(IFocusAttentionLogEntry focusAttentionLogEntry)
        {
            Items.Remove(focusAttentionLogEntry);
        }

        void CollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // The handler detaches itself while it removes items, so its own Remove calls do
                // not re-enter it; it is reattached at the end.
                Items.CollectionChanged -= CollectionChanged_;

                var itemsToRemove = Items.Skip(k_itemsLimit).ToList();
                foreach (var itemToRemove in itemsToRemove)
                {
                    // A null entry is removed without being disposed.
                    if (itemToRemove != null)
                    {
                        itemToRemove.Dispose();
                    }
                    Items.Remove(itemToRemove);
                }

                Items.CollectionChanged += CollectionChanged_;
            }
        }
    }
}
