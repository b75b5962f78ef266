/*
 * Holds the external access control groups offered for turning into roles, with a search filter
 * and a per-group selection. The constructor loads only enabled groups into a map sorted by name,
 * keyed by group Id. The map's filter reads SearchText each time it runs. Setting SearchText hands
 * the filter back to the map so the new text applies. SelectedGroups is read after the dialog
 * closes to get the ticked groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using EagleClr;

using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.Setup.UserMgmt
{
    public class AccessControlRoleSelector
    {
        private string m_searchText;
        private ObservableMap<AccessControlGid, AccessControlGroupProxy> m_groups = new ObservableMap<AccessControlGid, AccessControlGroupProxy>();

        public AccessControlRoleSelector(IEnumerable<AccessControlGroup> groups)
        {
            // Orders entries by Name with string.CompareTo, which is culture-sensitive.
            m_groups.Comparison = (AccessControlGroupProxy g1, AccessControlGroupProxy g2) => g1.Name.CompareTo(g2.Name);
            m_groups.Filter = FilterGroups_;

            foreach (var g in groups)
            {
                // Disabled groups are never offered, so they cannot be selected or created as
                // roles.
                if (!g.Enabled)
                    continue;
                m_groups[g.Id] = new AccessControlGroupProxy(g);
            } 
        }

        private bool FilterGroups_(AccessControlGroupProxy accessControlGroupProxy)
        {
            // Empty text or the localized inactive placeholder shows every group; otherwise the
            // match is case-sensitive, so "Ops" matches "DevOps" but not "devops".
            return string.IsNullOrEmpty(SearchText)
                || SearchText == Localization.GetString("SystemTreeInactiveSearchText")
                || accessControlGroupProxy.Name.Contains(SearchText);
        }


        public IEnumerable Groups
        {
            get
            {
                return m_groups;
            }
        }

        public IEnumerable SelectedGroups
        {
            get
            {
                // The query is lazy and reads IsSelected when it is enumerated, not when this
                // getter runs.
                return from g in m_groups where g.IsSelected select g;
            }
        }

        public string SearchText
        {
            get
            {
                return m_searchText;
            }
             set
            {
                // The text is stored before the filter is reassigned, because FilterGroups_ reads
                // SearchText when it runs.
                m_searchText = value;
                m_groups.Filter = FilterGroups_;
            }
        }
   }
}
