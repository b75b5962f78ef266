namespace GuiClr.Panels
{
	internal partial class ExportVC: NativeHandles.ExportModelViewControlBase
	{
		/// <summary>
		/// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
		/// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
		/// </summary>
		protected override unsafe boost.ExportModelPtr* CreateModel_(boost.ExportModelPtr* p0)
		{
		    return p0;
		}

		protected override void AttachCbs_()
		{
		}

		#region Event handling

		public event InteropProgressCb ProgressEvent;
		protected unsafe void raise_ProgressEvent(CmnClient.Export.ExportProgress_t * value0)
		{
			// Local copy guards against the last handler being removed between the null check and
			// the call.
			InteropProgressCb handler = ProgressEvent;
			if (handler != null)
				handler(value0);
		}
		#endregion
	}
}
