/*
 * Model-backed map control with three events, each raised by a helper that copies the delegate
 * first: MapsChanged with no data, MapChanged with a Uuid pointer, SaveFailed with an int code.
 */
using System.Runtime.CompilerServices;

namespace GuiClr.Maps
{
	internal partial class MapVC : NativeHandles.ModelBackedControl
	{
		public MapVC()
		{

		}

		/// Events

		public event VoidHandler MapsChanged;

		public event UuidHandler MapChanged;

		public event ErrorHandler SaveFailed;




		protected void raise_MapsChanged( ) {
			VoidHandler handler = MapsChanged;
			if( null != handler ) {
				handler();
			}
		}

		/// <summary>
		/// The Uuid pointer is handed to handlers as is, so it must stay valid until they return.
		/// </summary>
		protected unsafe void raise_MapChanged( Eagle.Uuid* value0 ) {
			UuidHandler handler = MapChanged;
			if( null != handler ) {
				handler( value0 );
			}
		}

		protected void raise_SaveFailed( int value0 ) {
			ErrorHandler handler = SaveFailed;
			if( null != handler ) {
				handler( value0 );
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
}
