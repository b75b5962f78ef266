/*
 * Wraps one Group for display and selection, reading the display name from the group and keeping
 * IsSelected and IsEditable locally. Those flags notify through the base class's SetValue_.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt
{
    public class GroupViewModel : ProxyBase
    {
        public GroupViewModel(Group group)
        {
            // The wrapped group is fixed here, because Group has no setter.
            Group = group;
        }

        public string DisplayName
        {
            get { return Group.DisplayName; }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set { SetValue_(ref m_isSelected, value, () => IsSelected); }
        }

        public bool IsEditable
        {
            get { return m_isEditable; }
            set { SetValue_(ref m_isEditable, value, () => IsEditable); }
        }

        public Group Group
        {
            get;
        }

        private bool m_isSelected;
        private bool m_isEditable;
    }
}
