/*
 * Tree node that carries two permission bit sets and three flags used to decide how the node is
 * presented.
 */
using System.Windows.Forms;
using CmnSys;
using CmnSys.Users;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;

namespace GuiClr.Client.SetupWindows
{
internal class PermissionNode : TreeNode
{
    uint        m_permission = 0;
    uint        m_permission2 = 0;
    bool        m_bDefined;
    bool        m_bEnabled;
    bool        m_bLicensed;

    /// <summary>
    /// A new node starts enabled and licensed but undefined, so Show stays false until Defined is
    /// set.
    /// </summary>
    public PermissionNode()
    {
        Enabled = true;
        Defined = false;
        Licensed = true;
    }

    public UserGroupPermission_t Permission
    {
        get { return (UserGroupPermission_t)m_permission; }
        set { m_permission = (uint)value; }
    }

    public UserGroupPermission2_t Permission2
    {
        get { return (UserGroupPermission2_t)m_permission2; }
        set { m_permission2 = (uint)value; }
    }

    /// <summary>
    /// Enabled plays no part here; a node is shown only when it is both defined and licensed.
    /// </summary>
    public bool Show { get { return (Defined && Licensed); } }

    public bool Defined
    {
        get { return m_bDefined; }
        set { m_bDefined = value; }
    }

    public bool Enabled
    {
        get { return m_bEnabled; }
        set { m_bEnabled = value; }
    }

    public bool Licensed
    {
        get { return m_bLicensed; }
        set { m_bLicensed = value; }
    }
}

}
