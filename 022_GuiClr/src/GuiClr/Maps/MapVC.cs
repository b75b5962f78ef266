/*
 * Declares the map change, map list change and save failure events on top of ModelHostBase and
 * gives protected methods that raise them, each doing nothing when no handler is attached.
 */
using System;

// client
using NativeHandles;

namespace GuiClr.Maps
{
	internal class MapVC : ModelHostBase
	{
		#region events

		public event VoidHandler MapsChanged;
		public unsafe event UuidHandler MapChanged;
		public event ErrorHandler SaveFailed;

		#endregion

		#region methods

		protected unsafe void raise_MapChanged(Uuid* value0)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot leave a null to invoke.
			UuidHandler handler = MapChanged;

			if (handler != null)
				handler(value0);
		}

		protected void raise_MapsChanged()
		{
			if (MapsChanged != null)
				MapsChanged();
		}

		protected void raise_SaveFailed(Int32 value0)
		{
			if (SaveFailed != null)
				SaveFailed(value0);
		}

		private void Destruct_()
		{
		}

		#endregion

		#region IDisposable members

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion
	}
}
