using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// A watch list of the setup pages (the face watch lists' AppearanceWatchList): its id and
    /// its entries, with change notification for the view.
    /// </summary>
    public abstract class BaseWatchList<T> : ProxyBase, IDisposable
    {
        protected BaseWatchList(Gid gid)
        {
            Gid = gid;
            Watches.CollectionChanged += OnCollectionChanged_;
        }

        /// <summary>
        /// Called when entries are added to or removed from Watches.
        /// </summary>
        protected virtual void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
        }

        public Gid Gid { get; }

        public ObservableCollection<T> Watches { get; } = new ObservableCollection<T>();

        public virtual void Dispose()
        {
            Watches.CollectionChanged -= OnCollectionChanged_;
            Watches.Clear();
        }
    }
}
