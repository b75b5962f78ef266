namespace GuiClr.Panels
{
	internal partial class ExportVC: NativeHandles.ExportModelViewControlBase
	{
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
