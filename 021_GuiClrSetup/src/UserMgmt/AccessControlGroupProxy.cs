/*
 * Wraps an access control group's id and name in a bindable object with a selection flag. The
 * constructor copies Id and Name from the group once, so later changes to the group are not
 * reflected here. Every setter goes through ProxyBase's SetValue_, passing a lambda that names the
 * property. IsSelected starts false.
 */
using GuiClr.App;

namespace GuiClr.Setup.UserMgmt
{
    public class AccessControlGroupProxy : ProxyBase
    {
        private Gid m_id;
        private string m_name;
        private bool m_bIsSelected;

        public AccessControlGroupProxy( AccessControlGroup group )
        {
            m_id = group.Id;
            m_name = group.Name;
        }

        public Gid Id
        {
            get
            {
                return m_id;
            }
            set
            {
                SetValue_( ref m_id, value, () => Id );
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                SetValue_( ref m_name, value, () => Name );
            }
        }

        public bool IsSelected
        {
            get
            {
                return m_bIsSelected;
            }
            set
            {
                SetValue_( ref m_bIsSelected, value, () => IsSelected );
            }
        }
    }
}
