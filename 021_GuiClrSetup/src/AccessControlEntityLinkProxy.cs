/*
 * Keeps a list of cameras linked to one access control entity and a matching list of Link objects
 * in step, so an edit to either collection is mirrored into the other. Each collection's change
 * handler rewrites its partner, while the shared m_bIsUpdating flag stops the partner's handler
 * from echoing the change back. Camera edits also mark the proxy dirty, and each mirrored change
 * raises notifications for Cameras, Links and Items. Dispose detaches the two handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using EagleClr;
using GuiClr;
using GuiClr.App;

namespace GuiClr.Setup
{
 public class AccessControlEntityLinkProxy : ProxyBase, IDisposable, IComparable<AccessControlEntityLinkProxy>
 {
  AccessControlGid m_entity;

  ObservableCollection<DeviceGid> m_cameras = new ObservableCollection<DeviceGid>();
  ObservableCollection<Link> m_links = new ObservableCollection<Link>();

  protected AccessControlEntityLinkProxy()
  {
   m_links = new ObservableCollection<Link>();
   m_cameras = new ObservableCollection<DeviceGid>();
   m_cameras.CollectionChanged += OnCamerasChanged_;
   m_links.CollectionChanged += OnLinksChanged_;
  }

  protected AccessControlEntityLinkProxy(AccessControlGid id) : this(id, new List<Link>())
  {
  }

  protected AccessControlEntityLinkProxy(AccessControlGid door, Link link) : this(door, new List<Link> { link })
  {
  }
  /// <summary>
  /// The camera list is built from each link's Target, and Cast throws if a target is not a
  /// DeviceGid. Handlers are attached only after both lists are filled, so the initial contents
  /// create no extra links.
  /// </summary>
  protected AccessControlEntityLinkProxy(AccessControlGid id, IEnumerable<Link> links)
  {
   m_entity = id;

   m_links = new ObservableCollection<Link>(links);
   m_cameras = new ObservableCollection<DeviceGid>(links.Select(l => l.Target).Cast<DeviceGid>());
   m_cameras.CollectionChanged += OnCamerasChanged_;
   m_links.CollectionChanged += OnLinksChanged_;
  }

  public void Dispose()
  {
   m_cameras.CollectionChanged -= OnCamerasChanged_;
   m_links.CollectionChanged -= OnLinksChanged_;
  }

  /// <summary>
  /// A subclass can override this to choose the LinkType stamped on links created when a camera is
  /// added.
  /// </summary>
  protected virtual LinkType LinkType
  {
   get { return LinkType.None; }
  }
  public AccessControlGid AccessControlEntity
  {
   get { return m_entity; }
  }
  public IList<DeviceGid> Cameras
  {
   get { return m_cameras; }
  }

  public IList<Link> Links
  {
   get { return m_links; }
  }

  /// <summary>
  /// Builds a new list and default view on every read: the entity first, then the cameras, grouped
  /// by their Type property.
  /// </summary>
  public System.Windows.Data.CollectionView Items
  {
   get
   {
    var gids = new List<Gid> { m_entity };
    gids.AddRange(m_cameras);
    var cv = (System.Windows.Data.CollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(gids);
    cv.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription("Type"));
    return cv;
   }
  }

  bool m_bIsDirty;
  public bool IsDirty
  {
   get { return m_bIsDirty; }
   set { SetValue_(ref m_bIsDirty, value, () => IsDirty); }
  }

  bool m_bIsUpdating;
  /// <summary>
  /// Only Add and Remove are mirrored, and other actions just raise the notifications. Without an
  /// entity no link can be built, so the handler returns without mirroring or notifying.
  /// </summary>
  void OnCamerasChanged_(object sender, NotifyCollectionChangedEventArgs e)
  {
   if (m_bIsUpdating) {
    return;
   }

   m_bIsUpdating = true;

   if (m_entity == null) {
    m_bIsUpdating = false;
    return;
   }

   switch (e.Action) {
    case NotifyCollectionChangedAction.Add:
     foreach (var item in e.NewItems) {
      if (item is DeviceGid) {
       // Each added camera gets a new link whose id is generated from the entity's cluster.
       var nl = new Link(LinkGid.Generate(m_entity.ToClusterGid), m_entity, item as DeviceGid, LinkType);
       m_links.Add(nl);
      }
     }
     IsDirty = true;
     break;
    case NotifyCollectionChangedAction.Remove:
     foreach (var item in e.OldItems) {
      if (item is DeviceGid) {
       // Only the first link targeting the removed camera is dropped.
       Link link = m_links.FirstOrDefault(l => l.Target == (item as DeviceGid));
       if (link != null) {
        m_links.Remove(link);
       }
      }
     }
     IsDirty = true;
     break;
   }

   RaisePropertyChanged_(() => Cameras);
   RaisePropertyChanged_(() => Links);
   RaisePropertyChanged_(() => Items);


   m_bIsUpdating = false;
  }

  void OnLinksChanged_(object sender, NotifyCollectionChangedEventArgs e)
  {
   if (m_bIsUpdating) {
    return;
   }

   m_bIsUpdating = true;

   switch (e.Action) {
    case NotifyCollectionChangedAction.Add:
     foreach (var item in e.NewItems) {
      if (item is Link) {
       m_cameras.Add((item as Link).Target as DeviceGid);
      }
     }
     break;
    case NotifyCollectionChangedAction.Remove:
     foreach (var item in e.OldItems) {
      if (item is Link) {
       m_cameras.Remove((item as Link).Target as DeviceGid);
      }
     }
     break;
    // A cleared Links list empties Cameras too, and this handler never sets IsDirty.
    case NotifyCollectionChangedAction.Reset:
     m_cameras.Clear();
     break;
   }

   RaisePropertyChanged_(() => Cameras);
   RaisePropertyChanged_(() => Links);
   RaisePropertyChanged_(() => Items);

   m_bIsUpdating = false;
  }

  public int CompareTo(AccessControlEntityLinkProxy other)
  {
   return GidNameConverter.ConvertGid(m_entity).CompareTo(GidNameConverter.ConvertGid(other.AccessControlEntity));
  }
 }
}
