/*
 * Shows one web link as a tree node. It reads the link from the system catalog and subscribes to
 * that link's change event to keep the name current, then unsubscribes in Dispose. Commands are
 * rebuilt on every get: adding to the view panel depends on an application capability, and editing
 * or deleting depends on the ManageWebLinks privilege. Searching also matches the link's URL text.
 * Double-click either adds the link to the view panel or toggles expansion.
 */
using System;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    public class WebLinkTreeNode : TreeNode
    {
        private WebLinkInfo m_webLinkInfo;
        private WebLinkGid m_webLinkGid;

        public WebLinkTreeNode(IViewState viewState, WebLinkGid webLinkId, INodeTreeFactory nodeFactory)
            : base(viewState, webLinkId, nodeFactory)
        {
            m_webLinkGid = webLinkId;
            // The result may be null. The display name then keeps the base value, edit and delete
            // are unavailable and ClientRefObject wraps null.
            m_webLinkInfo = GuiManager.Instance.SystemCatalog.GetWebLink(m_webLinkGid);
            NodeType = NodeType.WebLink;
            NodeState = NodeState.Connected;
            IsVisible = m_viewState.EntitiesToShow.HasFlag(EntityTypes.webLink);

            // The subscription is made only when an id exists, matching the same check in Dispose.
            if (m_webLinkGid != null)
            {
                GuiManager.Instance.SystemCatalog.WebLinkChanged[m_webLinkGid] += OnWebLinkInfoChanged_;
            }
            if (m_webLinkInfo != null)
            {
                DisplayName = m_webLinkInfo.Name;
            }
        }   

        public override void Dispose()
        {
            if (m_webLinkGid != null)
            {
                GuiManager.Instance.SystemCatalog.WebLinkChanged[m_webLinkGid] -= OnWebLinkInfoChanged_;
            }
            base.Dispose();
        }

        public AddToViewPanelCommand AddToViewPanelCommand
        {
            // Adding to the view panel is available only when the application has the XENON
            // capability.
            get { return new AddToViewPanelCommand(ClientRefObjectList) { Available = GuiManager.Instance.HasCap(AppCaps_t.XENON) }; }
        }

        public EditWebLinkCommand EditWebLinkCommand
        {
            get
            {
                // Editing is unavailable while the link is unknown; otherwise it depends on the
                // ManageWebLinks privilege for the link's id.
                Boolean available = (m_webLinkInfo != null) && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageWebLinks, m_webLinkInfo.Id);
                return new EditWebLinkCommand((m_webLinkInfo != null) ? m_webLinkInfo.Id : null) { Available = available };
            }
        }

        public DeleteWebLinkCommand DeleteWebLinkCommand
        {
            get
            {
                Boolean available = (m_webLinkInfo != null) && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageWebLinks, m_webLinkInfo.Id);
                return new DeleteWebLinkCommand(m_webLinkInfo) { Available = available };
            }
        }

        protected override bool StringMatch_(string searchStr)
        {
            if (base.StringMatch_(searchStr)) { return true;  }

            // Beyond the base match, a node also matches when the link's URL text contains the
            // search string, ignoring case.
            return (m_webLinkInfo != null) && m_webLinkInfo.URL.ToString().IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public override ClientRefObject ClientRefObject
        {
            get
            {
                if (m_webLinkInfo != null)
                {
                    return new ClientRefObject(m_webLinkInfo.Id);
                }
                else
                {
                    return new ClientRefObject(null);
                }
            }
        }

        private void OnWebLinkInfoChanged_(WebLinkInfo webLinkInfo)
        {
            // A null update is ignored, so the last known link info and display name stay in
            // place.
            if (webLinkInfo != null)
            {
                m_webLinkInfo = webLinkInfo;
                DisplayName = m_webLinkInfo.Name;
            }
        }

        /// <summary>
        /// Double-clicking adds the web link to the view panel if it has no children, or toggles its expansion otherwise.
        /// </summary>
        protected override void OnMouseDoubleClick_()
        {
            if (Children.Count == 0)
            {
                if (m_viewState.AddToPanelOnDoubleClick)
                {
                    AddToViewPanelCommand.Execute(null);
                }
            }
            else
            {
                IsExpanded = !IsExpanded;
            }
        }
    }
}
