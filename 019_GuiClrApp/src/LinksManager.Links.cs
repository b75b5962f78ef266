using System;
using System.Collections.Generic;

namespace GuiClr.App {
    /// <summary>
    /// The links of the manager's cluster as the setup pages follow them: the system catalog's
    /// links from a source, and its link changes for the cluster reported one by one (a link first
    /// heard of is added, one heard of before is updated).
    /// </summary>
    public partial class LinksManager {
        public IEnumerable<Link> GetLinksWithSource(LinkKey key) {
            return GuiManager.Instance.SystemCatalog.GetLinksWithSource(key);
        }

        public IEnumerable<Link> GetLinksWithTarget(LinkKey key) {
            return GuiManager.Instance.SystemCatalog.GetLinksWithTarget(key);
        }

        public event LinkHandler LinkAdded {
            add { m_linkAdded += value; TrackLinks_(); }
            remove { m_linkAdded -= value; TrackLinks_(); }
        }

        public event LinkHandler LinkUpdated {
            add { m_linkUpdated += value; TrackLinks_(); }
            remove { m_linkUpdated -= value; TrackLinks_(); }
        }

        public event Action<LinkGid> LinkRemoved {
            add { m_linkRemoved += value; TrackLinks_(); }
            remove { m_linkRemoved -= value; TrackLinks_(); }
        }

        /// <summary>
        /// Listens to the catalog's link changes of the cluster while anyone listens here.
        /// </summary>
        private void TrackLinks_() {
            bool bListened = m_linkAdded != null || m_linkUpdated != null || m_linkRemoved != null;
            if (bListened == m_bTrackingLinks)
                return;
            m_bTrackingLinks = bListened;
            if (bListened) {
                GuiManager.Instance.SystemCatalog.LinksChanged[m_cluster] += OnLinksChanged_;
            } else {
                GuiManager.Instance.SystemCatalog.LinksChanged[m_cluster] -= OnLinksChanged_;
            }
        }

        private void OnLinksChanged_(IEnumerable<Link> updatedLinks, IEnumerable<LinkGid> removedLinks) {
            if (updatedLinks != null) {
                foreach (Link link in updatedLinks) {
                    if (m_knownLinks.Add(link.Id)) {
                        m_linkAdded?.Invoke(link);
                    } else {
                        m_linkUpdated?.Invoke(link);
                    }
                }
            }
            if (removedLinks != null) {
                foreach (LinkGid linkId in removedLinks) {
                    m_knownLinks.Remove(linkId);
                    m_linkRemoved?.Invoke(linkId);
                }
            }
        }

        private LinkHandler m_linkAdded;
        private LinkHandler m_linkUpdated;
        private Action<LinkGid> m_linkRemoved;
        private bool m_bTrackingLinks;
        private readonly HashSet<LinkGid> m_knownLinks = new HashSet<LinkGid>();
    }
}
