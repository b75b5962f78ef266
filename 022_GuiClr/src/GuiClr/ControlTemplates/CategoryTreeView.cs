/*
 * Extends the base tree view with a root node that cannot be collapsed, a category-selection
 * switch, and an event raised after every node check change. ExpandCategories only stores a flag
 * here. When disposing is true, disposal runs OnDestroy_ and then the base disposal. Otherwise it
 * runs OnFinalDestroy_ and then the base disposal with false.
 */
using System;
using System.Windows.Forms;
using Eagle;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;
namespace GuiClr.ControlTemplates
{
    internal partial class CategoryTreeView : GuiClr.Base.Controls.TreeView
    {
        readonly System.Collections.Generic.Dictionary<String, TreeNode> m_categoryMap = new System.Collections.Generic.Dictionary<string, TreeNode>();
	
	TreeNode m_pRootNode = null;

	
	unsafe TemplateNativeBlock* m_pNativeImpl;

	#region Public methods

	/// <summary>
	/// Allow categories to be checked or not
	/// </summary>
	public Boolean CategorySelection
	{
		get { return m_bCategorySelection; }
		set
		{
			m_bCategorySelection = value;
			// Turning the option on while a root exists passes the root to SetChecked with false;
			// turning it off changes only the flag.
			if (value && m_pRootNode != null)
			{
				SetChecked(m_pRootNode, false);
			}
		}
	}

	/// <summary>
	/// Show the categories expanded by default
	/// </summary>
	public Boolean ExpandCategories
	{
		get { return m_bExpandCategories; }
		set { m_bExpandCategories = value; }
	}

	bool m_bCategorySelection = false;

	bool m_bExpandCategories = false;

	public event VoidHandler SelectedMappedValuesChanged;
	
	#endregion
	#region Protected methods

	protected override void OnNodeCheckedChanged_(TreeNode pNode)
	{
		base.OnNodeCheckedChanged_( pNode);
		// Copying the delegate to a local first means a handler removed between the null check and
		// the call cannot leave a null to invoke.
		VoidHandler handler = this.SelectedMappedValuesChanged;
		if (handler != null)
		{
			handler();
		}
	}
	
	#endregion
	#region Overrides
	
	protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
	{
		base.OnBeforeCollapse( e);
		// Don't allow the root to be collapsed: Then the contents cannot be interacted with
		if (m_pRootNode != null && e.Node == m_pRootNode)
		{
			e.Cancel = true;
		}
	}

	#endregion
	#region Destruction
	
	protected override void Dispose(Boolean disposing)
	{
		if (disposing)
		{
			try
			{
				OnDestroy_();
				// The finally block still runs before this return takes effect, so the disposing
				// path never reaches the OnFinalDestroy_ call below.
				return;
			}
			finally
			{
				base.Dispose( true);
			}
		}
		try
		{
			OnFinalDestroy_();
		}
		finally
		{
			base.Dispose( false);
		}
	}
	
	
	private void OnDestroy_()
	{
		OnFinalDestroy_();
	}
	
	
	#endregion
    }
}
