/*
 * Provides a menu item and a toolbar button that both bring up the single license plate match
 * window and give it focus. During disposal, each one unsubscribes its OnNewServerList_ handler
 * from the client system's NewServerList event. The system holder is fetched for that purpose and
 * disposed in a finally block, so it is released even if the unsubscribe throws.
 */
using GuiClr.App;
using GuiClr.Client.ViewControls;
using NativeBridge;
using System;
using System.Windows.Forms;

namespace GuiClr.Forms
{
	public class ShowLicensePlateMatchFormMenuCommand : LicensePlateMenuItem
	{
		public ShowLicensePlateMatchFormMenuCommand()
		{
		}
	}
	public partial class LicensePlateMenuItem : ToolStripMenuItem
	{
		protected override void OnClick(EventArgs e)
		{
			// ShowInstance only makes the window visible; Activate then gives it focus when it was
			// already open behind other windows.
			Form form = LicensePlateMatchForm.ShowInstance();
			form.Activate();
			base.OnClick(e);
		}

		/// <summary>
		/// get_Instance fills this local holder, which the method owns and must dispose whether or
		/// not removing the handler succeeds.
		/// </summary>
		private unsafe void Destruct_()
		{
			ClientSystemVcHolder systemVC = default(ClientSystemVcHolder);
			ClientSystemVC.get_Instance(ref systemVC);
			try
			{
				systemVC.op_MemberSelection().NewServerList -= new InteropServerStatusPtrListCb(OnNewServerList_);
			}
			finally
			{
				systemVC.Dispose();
			}
		}
		/// <summary>
		/// Unsubscribing runs on the disposing path only, not on finalisation.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public class ShowLicensePlateMatchFormButtonCommand : LicensePlateButton
	{
		public ShowLicensePlateMatchFormButtonCommand()
		{
		}
	}
	public partial class LicensePlateButton : ToolStripButton
	{
		protected override void OnClick(EventArgs e)
		{
			Form form = LicensePlateMatchForm.ShowInstance();
			form.Activate();
			base.OnClick(e);
		}

		/// <summary>
		/// Same release pattern as the menu item: the holder is fetched, used to remove the
		/// handler, and then always disposed.
		/// </summary>
		private unsafe void Destruct_()
		{
			ClientSystemVcHolder systemVC = default(ClientSystemVcHolder);
			ClientSystemVC.get_Instance(ref systemVC);
			try
			{
				systemVC.op_MemberSelection().NewServerList -= new InteropServerStatusPtrListCb(OnNewServerList_);
			}
			finally
			{
				systemVC.Dispose();
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
	}
}
