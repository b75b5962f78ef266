/*
 * Exposes a provider-backed sequence as a read-only IList of VirtualizedDataWrapper objects that
 * loads items page by page on demand. The indexer splits an index into page and offset, makes sure
 * that page and, near its edges, a neighbouring page are cached, then evicts stale pages. Pages
 * are filled synchronously through IItemsProvider.FetchRange. The cached Count follows the
 * provider's "Count" property-change notifications, and a provider ItemsChanged event disposes all
 * pages and raises a Reset. A wrapper with PropertyChanged subscribers counts as in use, and such
 * pages are never evicted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace GuiClr.Collections
{
  /// <summary>
  /// All mutating list members throw NotSupportedException; the only ways the contents change are
  /// page loading, eviction, Clear and the provider's events.
  /// </summary>
  public class VirtualizedCollection<T> : INotifyPropertyChanged, INotifyCollectionChanged, IDisposable, IList<VirtualizedDataWrapper<T>>, IList where T : class
  {
    private readonly IItemsProvider<T> m_itemsProvider;
    /// <summary>
    /// Default used by the constructor that takes only a provider; the two-argument constructor
    /// keeps the timeout default of 10000.
    /// </summary>
    private readonly int m_pageSize = 50;
    /// <summary>
    /// Milliseconds; compared in CleanUpPages against the time since a page was last accessed.
    /// </summary>
    private readonly long m_pageTimeout = 10000;
    /// <summary>
    /// -1 marks the count as not yet read from the provider; the Count getter loads it lazily on
    /// first use.
    /// </summary>
    private int m_count = -1;
    /// <summary>
    /// Keyed by page number, which is item index divided by PageSize, so key 2 with PageSize 50
    /// holds items 100 to 149.
    /// </summary>
    private Dictionary<int, VirtualizedDataPage<T>> m_pages = new Dictionary<int, VirtualizedDataPage<T>>();

    /// <summary>
    /// Only this constructor subscribes to ItemsChanged; the other two react to count changes
    /// alone.
    /// </summary>
    public VirtualizedCollection(IItemsProvider<T> itemsProvider, int pageSize, int pageTimeout)
    {
      m_itemsProvider = itemsProvider;
      m_itemsProvider.PropertyChanged += OnItemsProviderPropertyChanged_;
      m_itemsProvider.ItemsChanged += OnItemsProviderItemsChanged_;
      m_pageSize = pageSize;
      m_pageTimeout = pageTimeout;
    }

    public VirtualizedCollection(IItemsProvider<T> itemsProvider, int pageSize)
    {
      m_itemsProvider = itemsProvider;
      m_itemsProvider.PropertyChanged += OnItemsProviderPropertyChanged_;
      m_pageSize = pageSize;
    }

    public VirtualizedCollection(IItemsProvider<T> itemsProvider)
    {
      m_itemsProvider = itemsProvider;
      m_itemsProvider.PropertyChanged += OnItemsProviderPropertyChanged_;
    }

    /// <summary>
    /// Disposing each page disposes any wrapped Data that implements IDisposable; the provider
    /// handlers are detached afterwards so no further events reach this instance.
    /// </summary>
    public void Dispose()
    {
      int[] keys = new int[m_pages.Count];
      m_pages.Keys.CopyTo(keys, 0);
      foreach (int i in keys)
      {
        var page = m_pages[i];
        if (page != null)
          page.Dispose();
      }
      m_itemsProvider.PropertyChanged -= OnItemsProviderPropertyChanged_;
      m_itemsProvider.ItemsChanged -= OnItemsProviderItemsChanged_;
    }

    public IItemsProvider<T> ItemsProvider
    {
      get { return m_itemsProvider; }
    }

    /// <summary>
    /// After the cache is emptied, a Reset makes bound views read the items again, and those reads
    /// go through the indexer and fetch fresh pages.
    /// </summary>
    void OnItemsProviderItemsChanged_()
    {
      EmptyCache_();
      FireCollectionReset();
    }

    /// <summary>
    /// Only the "Count" property is acted on; other provider property changes are ignored.
    /// </summary>
    void OnItemsProviderPropertyChanged_(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        case "Count":
          RefreshCount_();
          break;
      }
    }

    public int PageSize
    {
      get { return m_pageSize; }
    }

    public long PageTimeout
    {
      get { return m_pageTimeout; }
    }

    public int Count
    {
      get
      {
        // The field is set to 0 before refreshing so that a Count read made while the refresh runs
        // returns 0 instead of starting another refresh.
        if (m_count == -1)
        {
          m_count = 0;
          RefreshCount_();
        }
        return m_count;
      }
      // Raises PropertyChanged("Count") on every assignment, even when the value is unchanged.
      protected set
      {
        m_count = value;
        FirePropertyChanged_("Count");
      }
    }

    public VirtualizedDataWrapper<T> this[int index]
    {
      get
      {
        // Guards the division and modulo below; with PageSize 0 every index yields null.
        if (PageSize == 0)
          return null;

        // With PageSize 50 and index 125, pageIndex is 2 and pageOffset is 25.
        int pageIndex = index / PageSize;
        int pageOffset = index % PageSize;

        // request primary page
        RequestPage_(pageIndex);

        // request adjacent pages
        if (pageOffset > PageSize / 2
               && pageIndex < Count / PageSize)
          RequestPage_(pageIndex + 1);
        // Prefetch rule: an offset past the middle (over 25 with PageSize 50) also loads the next
        // page, and one before the middle loads the previous page. An offset of exactly 25 loads
        // neither. The Count / PageSize bound keeps the next-page request from starting beyond the
        // last item.
        if (pageOffset < PageSize / 2
               && pageIndex > 0)
          RequestPage_(pageIndex - 1);

        // remove stale pages
        CleanUpPages(pageIndex);

        // defaults to null
        if (m_pages[pageIndex].Items.Count > pageOffset)
          return m_pages[pageIndex].Items[pageOffset];
        else
          return null;
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    /// <summary>
    /// The non-generic indexer returns the same wrapper typed as object, so consumers using the
    /// plain IList see the same paging behaviour.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    /// <summary>
    /// Enumeration goes through the indexer, so walking the whole sequence loads every page in turn
    /// and applies the same prefetch and eviction.
    /// </summary>
    public IEnumerator<VirtualizedDataWrapper<T>> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return this[i];
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public void Add(VirtualizedDataWrapper<T> item)
    {
      throw new NotSupportedException();
    }

    int IList.Add(object value)
    {
      throw new NotSupportedException();
    }

    bool IList.Contains(object value)
    {
      return Contains((VirtualizedDataWrapper<T>)value);
    }

    /// <summary>
    /// Only searches pages currently cached, so an item on an evicted or unloaded page reports
    /// false. The wrapper does not override Equals, so the match is by reference.
    /// </summary>
    public bool Contains(VirtualizedDataWrapper<T> item)
    {
      foreach (VirtualizedDataPage<T> page in m_pages.Values)
      {
        if (page.Items.Contains(item))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Drops the cached pages without disposing them, without touching Count and without raising
    /// any event.
    /// </summary>
    public void Clear()
    {
      m_pages.Clear();
    }

    int IList.IndexOf(object value)
    {
      return IndexOf((VirtualizedDataWrapper<T>)value);
    }

    /// <summary>
    /// Converts a match back to an absolute index, e.g. key 3 and offset 7 with PageSize 50 give
    /// 157. Like Contains, this only sees cached pages.
    /// </summary>
    public int IndexOf(VirtualizedDataWrapper<T> item)
    {
      foreach (KeyValuePair<int, VirtualizedDataPage<T>> kvp in m_pages)
      {
        int indexWithinPage = kvp.Value.Items.IndexOf(item);
        if (indexWithinPage != -1)
        {
          return (PageSize * kvp.Key) + indexWithinPage;
        }
      }
      return -1;
    }

    public void Insert(int index, VirtualizedDataWrapper<T> item)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// The cast happens before the forward, so a value of another type fails on the cast, and a
    /// valid value reaches the throwing Insert.
    /// </summary>
    void IList.Insert(int index, object value)
    {
      Insert(index, (VirtualizedDataWrapper<T>)value);
    }

    public void RemoveAt(int index)
    {
      throw new NotSupportedException();
    }

    void IList.Remove(object value)
    {
      throw new NotSupportedException();
    }

    public bool Remove(VirtualizedDataWrapper<T> item)
    {
      throw new NotSupportedException();
    }

    public void CopyTo(VirtualizedDataWrapper<T>[] array, int arrayIndex)
    {
      throw new NotSupportedException();
    }

    void ICollection.CopyTo(Array array, int index)
    {
      throw new NotSupportedException();
    }

    public object SyncRoot
    {
      get { return this; }
    }

    public bool IsSynchronized
    {
      get { return false; }
    }

    /// <summary>
    /// Reported as read-only, matching the members that throw NotSupportedException.
    /// </summary>
    public bool IsReadOnly
    {
      get { return true; }
    }

    public bool IsFixedSize
    {
      get { return false; }
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged;
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The handler is copied to a local so that a subscriber leaving between the null check and the
    /// call cannot cause a null invocation.
    /// </summary>
    protected virtual void OnPropertyChanged_(PropertyChangedEventArgs e)
    {
      var changed = PropertyChanged;
      if (changed != null)
      {
        changed(this, e);
      }
    }

    protected void FirePropertyChanged_(string propertyName)
    {
      PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
      OnPropertyChanged_(e);
    }

    protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
      var changed = CollectionChanged;
      if (changed != null)
      {
        changed(this, e);
      }
    }

    private void FireCollectionReset()
    {
      NotifyCollectionChangedEventArgs e =
        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
      OnCollectionChanged(e);
    }

    /// <summary>
    /// Page 0 and the current page are always kept. Any other page is evicted when more than
    /// PageTimeout milliseconds have passed since its LastAccessed and none of its wrappers has
    /// subscribers. With the default 10000, a page untouched for 12000 ms is removed unless it is
    /// in use. The keys are copied to an array first so that removing entries does not disturb the
    /// dictionary while it is being enumerated.
    /// </summary>
    public void CleanUpPages(int currentPageIndex)
    {
      int[] keys = new int[m_pages.Count];
      m_pages.Keys.CopyTo(keys, 0);
      foreach (int pageIndex in keys)
      {
        DateTime accessTime = System.DateTime.Now;
        // if not current
        if (pageIndex != 0
            && pageIndex != currentPageIndex)
        {
          // and stale
          double span = (accessTime - m_pages[pageIndex].LastAccessed).TotalMilliseconds;
          if (span > PageTimeout)
          {
            bool isInUse = false;
            VirtualizedDataPage<T> dataPage;
            if (m_pages.TryGetValue(pageIndex, out dataPage))
            {
              isInUse = dataPage.IsInUse;
            }

            // remove page if not in use
            if (!isInUse)
            {
              if (dataPage != null)
                dataPage.Dispose();
              m_pages.Remove(pageIndex);
            }
          }
        }
      }
    }

    /// <summary>
    /// A new page gets only the items left before Count, e.g. Count 120 and PageSize 50 give page 2
    /// a length of min(50, 20) = 20. A length of 0 means the page starts exactly at Count and
    /// nothing is cached. Re-requesting a cached page only refreshes its LastAccessed, which is
    /// what keeps pages in active use from being evicted.
    /// </summary>
    protected virtual void RequestPage_(int pageIndex)
    {
      if (!m_pages.ContainsKey(pageIndex))
      {
        int nPageSize = Math.Min(PageSize, Count - (pageIndex * PageSize));

        if (nPageSize == 0)
          return;

        VirtualizedDataPage<T> dataPage =
          new VirtualizedDataPage<T>(pageIndex * PageSize, nPageSize);

        // The page must be in the dictionary before loading because PopulatePage_ finds its target
        // with TryGetValue.
        m_pages.Add(pageIndex, dataPage);
        LoadPage_(pageIndex, nPageSize);
      }
      else
      {
        m_pages[pageIndex].LastAccessed = System.DateTime.Now;
      }
    }

    /// <summary>
    /// Does nothing when the page is no longer cached, for example after EmptyCache_ has replaced
    /// the dictionary.
    /// </summary>
    protected virtual void PopulatePage_(int pageIndex, IList<T> dataItems)
    {
      VirtualizedDataPage<T> dataPage;
      if (m_pages.TryGetValue(pageIndex, out dataPage))
      {
        dataPage.Populate(dataItems);
      }
    }

    /// <summary>
    /// Every page is disposed and a new dictionary replaces the old one, so later page requests
    /// fetch from the provider again.
    /// </summary>
    protected void EmptyCache_()
    {
      foreach (VirtualizedDataPage<T> dataPage in m_pages.Values)
      {
        dataPage.Dispose();
      }
      m_pages = new Dictionary<int, VirtualizedDataPage<T>>();
    }

    /// <summary>
    /// Assigning through the property also raises PropertyChanged("Count") for this collection's
    /// own listeners.
    /// </summary>
    protected virtual void RefreshCount_()
    {
      Count = ItemsProvider.Count;
    }

    /// <summary>
    /// Fetches and fills in one synchronous step; this is the virtual hook for changing how a page
    /// is loaded.
    /// </summary>
    protected virtual void LoadPage_(int pageIndex, int pageLength)
    {
      PopulatePage_(pageIndex, this.FetchPage_(pageIndex, pageLength));
    }

    /// <summary>
    /// The start index is pageIndex * PageSize and the provider is asked for pageLength items,
    /// which can be fewer than PageSize on the last page.
    /// </summary>
    protected IList<T> FetchPage_(int pageIndex, int pageLength)
    {
      return ItemsProvider.FetchRange(pageIndex * PageSize, pageLength);
    }
  }

  /// <summary>
  /// One page of wrappers, created up front with consecutive absolute indexes and no data until
  /// Populate fills them.
  /// </summary>
  public class VirtualizedDataPage<T> : IDisposable where T : class
  {
    private DateTime m_lastAccessed;
    private IList<VirtualizedDataWrapper<T>> m_items;

    public VirtualizedDataPage(int firstIndex, int pageLength)
    {
      // Wrapper i gets index firstIndex + i, e.g. firstIndex 100 and length 3 give wrappers 100,
      // 101 and 102.
      m_items = new List<VirtualizedDataWrapper<T>>(pageLength);
      for (int i = 0; i < pageLength; i++)
      {
        m_items.Add(new VirtualizedDataWrapper<T>(firstIndex + i));
      }
      m_lastAccessed = System.DateTime.Now;
    }

    /// <summary>
    /// Disposes the wrapped Data objects that implement IDisposable; the wrappers themselves stay
    /// in the list.
    /// </summary>
    public void Dispose()
    {
      foreach (VirtualizedDataWrapper<T> item in m_items)
      {
        IDisposable disposableItem = item.Data as IDisposable;
        if (disposableItem != null)
        {
          disposableItem.Dispose();
        }
      }
    }

    public IList<VirtualizedDataWrapper<T>> Items
    {
      get { return m_items; }
      set { m_items = value; }
    }

    public DateTime LastAccessed
    {
      get { return m_lastAccessed; }
      set { m_lastAccessed = value; }
    }

    /// <summary>
    /// A page is in use if any of its wrappers has a PropertyChanged subscriber, and CleanUpPages
    /// then keeps it.
    /// </summary>
    public bool IsInUse
    {
      get
      {
        return m_items.Any(wrapper => wrapper.IsInUse);
      }
    }

    /// <summary>
    /// Matches the page to the fetched list: existing wrappers get new Data in order, extra items
    /// get new wrappers numbered after the last filled wrapper, and extra wrappers are dropped from
    /// the end. A null list leaves the page unchanged with its wrappers' Data untouched.
    /// </summary>
    public void Populate(IList<T> newItems)
    {
      if (newItems == null)
        return;

      int i;
      int index = 0;

      // add new data to wrappers
      for (i = 0; i < newItems.Count; ++i)
      {
        if (i < m_items.Count)
        {
          m_items[i].Data = newItems[i];
          // Tracks the index of the last filled wrapper so that overflow wrappers continue the
          // numbering, e.g. wrappers 100 to 104 and 7 items add wrappers 105 and 106.
          index = m_items[i].Index;
        }
        else
        {
          break;
        }
      }

      // add overflow (new items longer than old items)
      for (; i < newItems.Count; ++i)
      {
        index++;
        VirtualizedDataWrapper<T> wrapper =
          new VirtualizedDataWrapper<T>(index) { Data = newItems[i] };
        m_items.Add(wrapper);
      }

      // remove overflow (old items longer than new items)
      while (i < this.Items.Count)
      {
        // The loop ends because each removal shrinks Items.Count until it equals i, the number of
        // fetched items; e.g. 5 wrappers and 3 items remove the last two.
        m_items.RemoveAt(m_items.Count - 1);
      }
    }
  }

  // adapt the type erased data item
  public class VirtualizedDataWrapper<T> : INotifyPropertyChanged where T : class
  {
    /// <summary>
    /// Absolute position of the item in the whole virtualized sequence, fixed at construction.
    /// </summary>
    private int m_index;
    private T m_data;

    public VirtualizedDataWrapper(int index)
    {
      m_index = index;
    }

    public int Index
    {
      get { return m_index; }
    }

    public T Data
    {
      get
      {
        return m_data;
      }
      // Set only within this assembly. Every assignment raises PropertyChanged("Data"), so a view
      // bound to an empty placeholder updates when Populate fills it.
      internal set
      {
        m_data = value;
        OnPropertyChanged_("Data");
      }
    }

    /// <summary>
    /// True while anything, such as a binding, is subscribed to PropertyChanged; this is the flag
    /// that protects the owning page from eviction.
    /// </summary>
    public bool IsInUse
    {
      get
      {
        return PropertyChanged != null;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged_(string propertyName)
    {
      var changed = PropertyChanged;
      if (changed != null)
      {
        changed(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
