/*
 * A view control built on ModelViewBase3 that offers a SiteChanged notification and hooks its own
 * teardown into the base class's disposal.
 */
using NativeHandles;

namespace GuiClr.Client.ViewControls
{
	internal class SitesVC : ModelViewBase3
	{
		/// <summary>
		/// The selected site has changed. Should be redundant but here for completeness.
		/// </summary>
		public event VoidHandler SiteChanged;

		public SitesVC()
		{

		}

		protected void raise_SiteChanged()
		{
			// The delegate is copied to a local first, so an unsubscribe between the null check
			// and the call cannot lead to a null invocation.
			VoidHandler handler = this.SiteChanged;
			if (handler != null)
				handler();
		}

		#region Model callbacks

		#endregion Model callbacks

		#region Event handlers

		#endregion Event handlers

		#region i/m-face

		#region Languages

		#endregion Languages

		#region Poses

		#endregion Poses

		#endregion i/m-face

		private void Destruct_()
		{
			
		}

		/// <summary>
		/// On the managed path, Destruct_ runs first, and base.Dispose(true) sits in a finally
		/// block so the base still cleans up if Destruct_ throws. The unmanaged path skips
		/// Destruct_ and only forwards false to the base.
		/// </summary>
		protected override void Dispose(bool bManaged)
		{
			if (!bManaged)
			{
				try
				{
					;
				}
				finally
				{
					base.Dispose(false);
				}
				return;
			}
			try
			{
				this.Destruct_();
			}
			finally
			{
				base.Dispose(true);
			}
		}
	}
}
