/*
 * A dialog for managing view layouts. It holds a layout list, column and row counters, an edit
 * panel, restore-defaults, OK and Cancel buttons, and a view control handle. Cancel only sets
 * DialogResult, which closes a modally shown form. Disposal releases the handle along with the
 * list, counters, labels and buttons.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using GuiClr.Base.Controls;
using Microsoft.VisualC;
using System.Windows.Forms;


namespace GuiClr.ViewLayout
{
	internal class ViewLayoutMgmtForm : Form
	{
		private static byte mk_SingleCellGridSize = 6;

		private readonly GuiClr.Base.Controls.Label m_listLabel;

		private readonly ListView<ViewLayoutListItem> m_list;

		private readonly GuiClr.Base.Controls.Label m_columnsLabel;

		private readonly System.Windows.Forms.NumericUpDown m_columns;

		private readonly GuiClr.Base.Controls.Label m_rowsLabel;

		private readonly System.Windows.Forms.NumericUpDown m_rows;

		private ViewLayoutEditPanel m_pEditPanel;

		private readonly System.Windows.Forms.Button m_restoreDefaultsButton;

		private readonly System.Windows.Forms.Button m_okButton;

		private readonly System.Windows.Forms.Button m_cancelButton;

		private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;

		private void OnCancelClick_(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and makes ShowDialog return Cancel.
			this.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					// Each release sits in the finally of the previous one, so a Dispose that
					// throws does not skip the rest; after the base form, fields go in reverse
					// declaration order.
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							this.m_pClientSystemVC.Dispose();
						}
						finally
						{
							try
							{
								this.m_cancelButton.Dispose();
							}
							finally
							{
								try
								{
									this.m_okButton.Dispose();
								}
								finally
								{
									try
									{
										this.m_restoreDefaultsButton.Dispose();
									}
									finally
									{
										try
										{
											this.m_rows.Dispose();
										}
										finally
										{
											try
											{
												this.m_rowsLabel.Dispose();
											}
											finally
											{
												try
												{
													this.m_columns.Dispose();
												}
												finally
												{
													try
													{
														this.m_columnsLabel.Dispose();
													}
													finally
													{
														try
														{
															this.m_list.Dispose();
														}
														finally
														{
															this.m_listLabel.Dispose();
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// The finalizer path touches none of the fields and only lets the base form clean
				// up.
				base.Dispose(false);
			}
		}
	}
}
