/*
 * Site-backed view control exposing a parameterless SiteChanged event; both disposal paths go
 * straight to the base class.
 */
namespace GuiClr.Client.ViewControls
{
	#region SitesVC

  internal partial class SitesVC : NativeHandles.SiteBackedControl
	{
		public SitesVC()
		{

		}

		/// Events

		public event VoidHandler SiteChanged;





		protected void raise_SiteChanged( ) {
			// Copying to a local keeps a concurrent unsubscribe from nulling the delegate between
			// the check and the call.
			VoidHandler handler = SiteChanged;
			if( null != handler ) {
				handler();
			}
		}

    #region Protected Functions

    protected override void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        base.Dispose( b );
      }
      else // Destructor()
      {
        base.Dispose( b );
      }
    }

    #endregion
	}

	#endregion // SitesVC
}
