namespace GuiClr.Client.TextTransact
{
using System.Drawing;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.ControlTemplates;
using System.Windows.Forms;

/// <summary>
/// Summary description for WizardPaneDataFormat.
/// </summary>
partial class WizardPaneDataFormat : WizardPaneBase
{
	// ui
	GuiClr.Base.Controls.Label		m_caption;
	DataFormatTreeControl			m_dataFormatList;
	GuiClr.Base.Controls.Label		m_dataFormatName;
	GuiClr.Base.Controls.Label		m_dataFormatDescription;
	GuiClr.Base.Controls.Button		m_addButton;
	GuiClr.Base.Controls.Button		m_removeButton;
	GuiClr.Base.Controls.Button		m_editButton;
	GuiClr.Base.Controls.Button		m_copyButton;

	public WizardPaneDataFormat(TextSourceHolder pTextSourceHolder) :
		base(pTextSourceHolder)
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool bDisposeManagedIndirect)
	{
		if (bDisposeManagedIndirect)
		{
			this.Destruct_();
			base.Dispose(true);
			this.m_copyButton.Dispose();
			this.m_editButton.Dispose();
			this.m_removeButton.Dispose();
			this.m_addButton.Dispose();
			this.m_dataFormatList.Dispose();
			this.m_dataFormatDescription.Dispose();
			this.m_dataFormatName.Dispose();
			this.m_caption.Dispose();
		}
		else
		{
			this.Destruct_();
			base.Dispose(bDisposeManagedIndirect);
		}
	}

	private void Destruct_()
	{
		// The setup object can be null, so it is checked before the data-format handler is
		// removed.
		if (m_pTextSourceHolder.TextTransactSetupVC != null)
			m_pTextSourceHolder.TextTransactSetupVC.DataFormatsChanged -= new VoidHandler(OnDataFormatDbChanged_);
	}

	/// <summary>
	/// The client control is done initializing, and now has focus.
	/// </summary>
	protected override void OnFocused_()
	{
		m_dataFormatList.Focus();
	}
	
	/// <summary>
	/// Re-do layout.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnSizeChanged(System.EventArgs e)
	{
		base.OnSizeChanged(e);
		this.DoLayout_();
	}

	/// <summary>
	/// Do graphical layout for this pane.
	/// </summary>
	private void DoLayout_()
	{
		// resize the caption control
		Size ClientSize = this.ClientSize;
		m_caption.ResizeToWidth(ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 2);
		// move the data format tree
		GuiClr.Layout.Position(m_caption, GuiClr.Layout.s_formBufferLarge, 0);
		GuiClr.Layout.Position(m_dataFormatList, GuiClr.Layout.s_formBufferLarge * 2, GuiClr.Layout.BelowLarge(m_caption));
		// stretch the data format tree vertically
		ClientSize = this.ClientSize;
		// The tree takes the fixed panel width and stretches from its top down to the bottom of
		// the client area.
		GuiClr.Layout.Stretch(m_dataFormatList, GuiClr.Layout.s_colWidthPanels, ClientSize.Height - m_dataFormatList.Top);
		int xLeft = m_dataFormatList.Right + GuiClr.Layout.s_formBufferLarge;
		ClientSize = this.ClientSize;
		int xRight = ClientSize.Width - GuiClr.Layout.s_formBufferLarge;
		// move the data format name label
		GuiClr.Layout.Position(m_dataFormatName, xLeft, m_dataFormatList.Top);
		// stretch the data format name label horizontally
		int nWidth = xRight - xLeft;
		// The name label gets all the space between the tree and the right buffer, at a fixed
		// height of 25.
		GuiClr.Layout.Stretch(m_dataFormatName, nWidth, 25);
		// position the data format description label
		GuiClr.Layout.PositionBelow(m_dataFormatDescription, m_dataFormatName);
		// resize the data format description label
		m_dataFormatDescription.ResizeToWidth(nWidth);
		// either show the add button only, or show the add/edit/remove/copy buttons
		if (m_dataFormatList.SelectedNode != null)
		{
			m_removeButton.Visible = true;
			m_editButton.Visible = true;
			m_copyButton.Visible = true;
			ClientSize = this.ClientSize;
			// The button column is centred in the space right of the tree; for example, a width of
			// 600, a required width of 100 and a tree edge at 300 give a pad of 100.
			int nLeftPad = (ClientSize.Width - GuiClr.Layout.s_dataFormatListRequiredWidth - m_dataFormatList.Right) / 2;
			GuiClr.Layout.Position(m_editButton, m_dataFormatList.Right + nLeftPad, m_dataFormatDescription.Bottom + GuiClr.Layout.s_formBufferLarge);
			GuiClr.Layout.PositionBelow(m_copyButton, m_editButton);
			GuiClr.Layout.PositionBelow(m_removeButton, m_copyButton);
			GuiClr.Layout.PositionBelow(m_addButton, m_removeButton);
		}
		else
		{
			m_removeButton.Visible = false;
			m_editButton.Visible = false;
			m_copyButton.Visible = false;
			ClientSize = this.ClientSize;
			int nLeftPad = (ClientSize.Width - GuiClr.Layout.s_dataFormatListRequiredWidth - m_dataFormatList.Right) / 2;
			GuiClr.Layout.Position(m_addButton, m_dataFormatList.Right + nLeftPad, m_dataFormatDescription.Bottom + GuiClr.Layout.s_formBufferLarge);
		}
	}

	/// <summary>
	/// When the user selects a data format.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OnSelectedDataFormatItemChanged_(object sender, TreeViewEventArgs e)
	{
		UpdateLabels_();
		// Layout is redone on every selection change because button visibility depends on whether
		// a node is selected.
		DoLayout_();
	}
}
}

namespace NativeHandles
{
using System;
using GuiClr;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.Client.TextTransact;

/// <summary>
/// Owning handle for the native part of the source provider pane.
/// </summary>
partial class SourceProviderNativeHandle : IDisposable
{
	// data
	unsafe WizardPaneSourceProviderNativeImpl*	pNative;
	unsafe IAutoNativePtrDeleter*				m_pDeleter;

	/// <summary>
	/// Frees the held native object and its deleter once; later calls find nothing to free.
	/// </summary>
	private unsafe void Clear()
	{
		Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Once Dispose has released the native object, the finalizer is suppressed so Clear does
		// not run a second time.
		GC.SuppressFinalize(this);
	}

	~SourceProviderNativeHandle()
	{
		this.Dispose(false);
	}

	protected virtual void Dispose(bool bDisposeManagedIndirect)
	{
		this.Clear();
	}

	public unsafe WizardPaneSourceProviderNativeImpl* GetRef()
	{
		return this.pNative;
	}
}
}
