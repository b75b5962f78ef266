namespace GuiClr.Panels
{
	internal partial class StorageVC: NativeHandles.ModelViewControlBase
	{
		#region Event handling

		public event BackupStateHandler BackupStateChanged;
		protected unsafe void raise_BackupStateChanged(int value0, CmnSys.BackupState_t * value1)
		{
			// Local copy guards against the last handler being removed between the null check and
			// the call.
			BackupStateHandler handler = BackupStateChanged;
			if (handler != null)
				handler(value0, value1);
		}
		#endregion
	}
}
