/*
 * Shows the links of one LinkType from a source device as checked items in a SystemTree found
 * inside the control once it loads. Checking a device builds a new link, lets ValidateAdd handlers
 * veto it, then adds it to the LinksManager and records it in m_links keyed by target; unchecking
 * removes the tracked link from the manager. In the other direction, the manager's LinkAdded and
 * LinkRemoved events and a replaced SelectedObjects list update m_links and the selection list.
 * SourceDeviceGid and ShowOnlySourceServer together decide ServerToShow, and Dispose detaches
 * every handler the control attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using GuiClr.SystemTree;
using GuiClr.Utils;
using GuiClr.App;

namespace GuiClr.Setup
{
    public class LinksTree : Control, IDisposable
    {
        public delegate void LinkAddHandler(Link link, ValidationEventArgs e);
        /// <summary>
        /// Handlers get a new link before it is stored and can set CanAdd to false to reject it.
        /// </summary>
        public event LinkAddHandler ValidateAdd;

        #region "fields"
        /// <summary>
        /// Links this control tracks, keyed by target gid, so each target has at most one tracked
        /// link.
        /// </summary>
        private Dictionary<Gid, Link> m_links = new Dictionary<Gid, Link>();
        /// <summary>
        /// Stays null until the Loaded handler finds the inner SystemTree.
        /// </summary>
        private SystemTree.SystemTree m_systemTree = null;
        #endregion

        public LinksTree()
            : base()
        {
            this.Loaded += OnLoaded_;
        }

        #region "Event handlers"
        private void OnLoaded_(object sender, RoutedEventArgs e)
        {
            // The inner tree is looked up only on Loaded; if none is found, checks are never
            // turned into links.
            m_systemTree = ControlOps.FindChild<SystemTree.SystemTree>(this);
            if (m_systemTree != null)
            {
                m_systemTree.ObjectChecked += OnObjectChecked_;
            }
        }

        /// <summary>
        /// Detaches from the inner tree, the current manager and Loaded; the tracked links and
        /// selection list are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (m_systemTree != null)
            {
                m_systemTree.ObjectChecked -= OnObjectChecked_;
            }

            if (LinksManager != null)
            {
                LinksManager.LinkAdded -= OnLinkAdded_;
                LinksManager.LinkRemoved -= OnLinkRemoved_;
            }

            this.Loaded -= OnLoaded_;
        }
        #endregion

        #region "LinkType"
        public LinkType LinkType
        {
            get { return (LinkType)GetValue(LinkTypeProperty); }
            set { SetValue(LinkTypeProperty, value); }
        }
        public static readonly DependencyProperty LinkTypeProperty =
            DependencyProperty.Register("LinkType", typeof(LinkType), typeof(LinksTree), new UIPropertyMetadata(LinkType.Empty));
        #endregion

        #region "LinksManager"

        public LinksManager LinksManager
        {
            get { return (LinksManager)GetValue(LinksManagerProperty); }
            set { SetValue(LinksManagerProperty, value); }
        }

        public static readonly DependencyProperty LinksManagerProperty =
            DependencyProperty.Register("LinksManager", typeof(LinksManager), typeof(LinksTree), new UIPropertyMetadata(null, OnLinksManagerChanged_));

        /// <summary>
        /// Moves the LinkAdded and LinkRemoved handlers from the old manager to the new one, so
        /// only the current manager's events reach this control.
        /// </summary>
        private static void OnLinksManagerChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is LinksTree) && !(e.NewValue is LinksManager)) return;

            var tree = obj as LinksTree;

            if (e.OldValue is LinksManager)
            {
                LinksManager oldManager = e.OldValue as LinksManager;
                oldManager.LinkAdded -= tree.OnLinkAdded_;
                oldManager.LinkRemoved -= tree.OnLinkRemoved_;
            }

            if (e.NewValue is LinksManager)
            {
                LinksManager newManager = e.NewValue as LinksManager;
                newManager.LinkAdded += tree.OnLinkAdded_;
                newManager.LinkRemoved += tree.OnLinkRemoved_;
            }
        }

        private void OnLinkAdded_(Link link)
        {
            // Links from another source, of another type, or to a target already tracked are
            // ignored, so each target is stored and added to the selection once.
            if (link.Source != (Gid)SourceDeviceGid || link.Type != LinkType || m_links.ContainsKey(link.Target)) return;
            m_links[link.Target] = link;
            SelectedObjects.Add(link.Target);
        }

        private void OnLinkRemoved_(LinkGid linkGid)
        {
            Link link = null;
            // m_links is keyed by target, not link id, so finding a link by id takes a linear
            // scan.
            foreach (var l in m_links.Values)
            {
                if ((Gid)l.Id == (Gid)linkGid)
                {
                    link = l;
                    break;
                }
            }

            // Removals of links this control never tracked are ignored.
            if (link == null) return;

            m_links.Remove(link.Target);
            SelectedObjects.Remove(link.Target);
        }
        #endregion

        #region "ShowOnlySourceServer"
        public bool ShowOnlySourceServer
        {
            get { return (bool)GetValue(ShowOnlySourceServerProperty); }
            set { SetValue(ShowOnlySourceServerProperty, value); }
        }
        public static readonly DependencyProperty ShowOnlySourceServerProperty =
            DependencyProperty.Register("ShowOnlySourceServer", typeof(bool), typeof(LinksTree), new UIPropertyMetadata(false, OnShowOnlySourceServerChanged_));

        static void OnShowOnlySourceServerChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is LinksTree) || !(e.NewValue is bool)) return;
            var tree = obj as LinksTree;

            // Turning the flag on with a source set shows the source's server; turning it off
            // leaves ServerToShow unchanged.
            if ((bool)e.NewValue && (Gid)tree.SourceDeviceGid != null)
            {
                tree.ServerToShow = tree.SourceDeviceGid.ToServerGid;
            }
        }
        #endregion

        #region "SourceDeviceGid"
        public DeviceGid SourceDeviceGid
        {
            get { return (DeviceGid)GetValue(SourceDeviceGidProperty); }
            set { SetValue(SourceDeviceGidProperty, value); }
        }
        public static readonly DependencyProperty SourceDeviceGidProperty =
            DependencyProperty.Register("SourceDeviceGid", typeof(DeviceGid), typeof(LinksTree), new UIPropertyMetadata(null, OnSourceDeviceGidChanged_));

        static void OnSourceDeviceGidChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is LinksTree) || !(e.NewValue is DeviceGid)) return;
            var tree = obj as LinksTree;

            DeviceGid gid = e.NewValue as DeviceGid;

            // Mirrors the flag handler, so whichever of the two properties changes last sets
            // ServerToShow when both conditions hold.
            if ((Gid)gid != null && tree.ShowOnlySourceServer)
            {
                tree.ServerToShow = gid.ToServerGid;
            }
        }
        #endregion

        #region "SelectedObject"
        public Gid SelectedObject
        {
            get { return (Gid)GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }
        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(Gid), typeof(LinksTree), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        #endregion

        #region "SelectedObjects"
        public IList SelectedObjects
        {
            get { return (IList)GetValue(SelectedObjectsProperty); }
            set { SetValue(SelectedObjectsProperty, value); }
        }
        public static readonly DependencyProperty SelectedObjectsProperty =
            DependencyProperty.Register("SelectedObjects", typeof(IList), typeof(LinksTree), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedObjectsChanged_));

        /// <summary>
        /// When the bound list is replaced, the old list loses every tracked target and the new one
        /// is rebuilt from the manager's links for this source and type.
        /// </summary>
        static void OnSelectedObjectsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is LinksTree) && !(e.NewValue is IList)) return;
            var tree = obj as LinksTree;

            // The check handler is detached while the lists are rewritten and reattached
            // afterwards, so check events raised during the rewrite do not reach OnObjectChecked_.
            if (tree.m_systemTree != null)
            {
                tree.m_systemTree.ObjectChecked -= tree.OnObjectChecked_;
            }

            if (e.OldValue != null && e.OldValue is IList)
            {
                IList oldList = (IList)e.OldValue;
                // ToList takes a copy because entries are removed from m_links inside the loop.
                foreach (var l in tree.m_links.Values.ToList())
                {
                    tree.m_links.Remove(l.Target);
                    oldList.Remove(l.Target);
                }
            }

            if (e.NewValue != null && e.NewValue is IList)
            {
                IList newList = (IList)e.NewValue;

                // Only targets missing from the list are added; e.g. a list holding X with manager
                // links to X and Y ends up holding X and Y.
                foreach (var l in tree.LinksManager.GetLinksWithSource(new LinkKey((Gid)tree.SourceDeviceGid, tree.LinkType)))
                {
                    tree.m_links[l.Target] = l;

                    if (!newList.Contains(l.Target)) newList.Add(l.Target);
                }
            }

            if (tree.m_systemTree != null)
            {
                tree.m_systemTree.ObjectChecked += tree.OnObjectChecked_;
            }
        }
        #endregion

        #region "ServerToShow"
        public ServerGid ServerToShow
        {
            get { return (ServerGid)GetValue(ServerToShowProperty); }
            set { SetValue(ServerToShowProperty, value); }
        }
        public static readonly DependencyProperty ServerToShowProperty =
            DependencyProperty.Register("ServerToShow", typeof(ServerGid), typeof(LinksTree), new UIPropertyMetadata(null));
        #endregion

        #region "SystemTreeStyle"
        public Style SystemTreeStyle
        {
            get { return (Style)GetValue(SystemTreeStyleProperty); }
            set { SetValue(SystemTreeStyleProperty, value); }
        }
        public static readonly DependencyProperty SystemTreeStyleProperty =
            DependencyProperty.Register("SystemTreeStyle", typeof(Style), typeof(LinksTree), new UIPropertyMetadata(null));
        #endregion

        #region "Functions"
        /// <summary>
        /// Turns a check change in the inner tree into a link change in the manager, using m_links
        /// to know whether a link already exists for that device.
        /// </summary>
        private void OnObjectChecked_(Gid deviceGid, bool bChecked)
        {
            if (bChecked)
            {
                Link link = null;

                // An already tracked target needs no new link, so rechecking it does nothing.
                if (!m_links.TryGetValue(deviceGid, out link))
                {
                    // The new link gets an id generated in the source device's cluster and uses
                    // the current LinkType.
                    link = new Link(LinkGid.Generate(((Gid)SourceDeviceGid).ToClusterGid), (Gid)SourceDeviceGid, deviceGid, LinkType);
                    ValidationEventArgs args = new ValidationEventArgs() { CanAdd = true };
                    if (ValidateAdd != null) ValidateAdd(link, args);

                    // A rejected link is unchecked by taking its device out of the selection list,
                    // and nothing is stored.
                    if (!args.CanAdd)
                    {
                        SelectedObjects.Remove(deviceGid);
                        return;
                    }

                    LinksManager.AddUpdate(link);
                    m_links[link.Target] = link;
                }
            }
            else
            {
                Link link = null;

                // Unchecking a device with no tracked link does nothing.
                if (m_links.TryGetValue(deviceGid, out link))
                {
                    LinksManager.Remove(link.Id);
                    m_links.Remove(deviceGid);
                }
            }
        }

        #endregion
    }
}
