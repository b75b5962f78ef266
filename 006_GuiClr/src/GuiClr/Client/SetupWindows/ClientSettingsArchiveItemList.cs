/*
 * A check-box group panel that switches the base to small group-box borders after the base has
 * built itself. The base starts with them off, so the setter sees a change and lays out again. If
 * building throws, the base is disposed before the exception leaves.
 */
using GuiClr;

namespace GuiClr.Client.SetupWindows
{
	class ClientSettingsArchiveItemList : GuiClr.ControlTemplates.CheckBoxGroupPanel
	{
		public ClientSettingsArchiveItemList()
		{
			bool bDispose = false;
			try
			{
				Construct_();
				
				bDispose = true;
			}
			finally
			{
				if(!bDispose)
					base.Dispose(true);
			}
		}
		
		private void Construct_()
		{
			SmallBorders = true;
		}
		
		#pragma warning disable 109
		// this destructor intentionally left blank
		private void Destruct_()
		{
		}

		#pragma warning restore 109
		
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					// dispose-only, i.e. non-finalizable logic
					Destruct_();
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
					// finalizer logic
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
