using GuiClr.App;

namespace GuiClr.Client.SetupWindows
{
	public abstract partial class ControlSetSetupPage
	{
		///  <summary>
		///  Creation for the object selected in the setup panel (SetupPageInfo hands it to the
		///  page's constructor, which passes it on here): the normal creation on that object.
		///  </summary>

		protected ControlSetSetupPage(Gid selectedObject)
			: base(selectedObject)
		{
			m_csViewState = CmnClient.ControlSetViewState_t.Uninitialized;
			m_bReadOnly = false;

			//	If we throw in Construct_, we have to clean up ourselves.

			bool bSet = false;

			try
			{
				Construct_();
				bSet = true;
			}

			finally
			{
				if (!bSet)
					base.Dispose(true);
			}
		}
	}
}
