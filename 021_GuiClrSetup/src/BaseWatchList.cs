using System;
using System.Collections.ObjectModel;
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
        }

        public Gid Gid { get; }

        public ObservableCollection<T> Watches { get; } = new ObservableCollection<T>();

        public virtual void Dispose()
        {
            Watches.Clear();
        }
    }
}
