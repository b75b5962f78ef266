/*
 * A server selection dialog that holds a system handle, a label, a mapped combo list of servers
 * and OK and Cancel buttons. Dispose runs Destruct_ for the buttons, then the base form, then the
 * system handle, each step in a finally.
 */
using System;
using System.Windows.Forms;

using GuiClr.ControlTemplates;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
	class SelectServerForm
		: Form
	{
		// Internal assets
		private readonly ClientSystemHandle				m_pSystemVC;

		// Controls
		private Label									m_pServerLabel;
		private MappedValueComboBox						m_pServerList;
		private Button									m_pOkButton;
		private Button									m_pCancelButton;

		// Strings
		private String									m_pInvalidServerError;

		private void Destruct_()
		{
			// The buttons are set to null after disposal, so a repeated Dispose does not dispose
			// them twice.
			if(m_pOkButton != null) m_pOkButton.Dispose();
			m_pOkButton = null;

			if(m_pCancelButton != null) m_pCancelButton.Dispose();
			m_pCancelButton = null;
		}

		private void OnCancelClick_(Object sender, EventArgs e)
		{
			// Setting Cancel closes a form shown with ShowDialog and reports the cancellation to
			// the caller.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						((IDisposable)m_pSystemVC).Dispose();
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
