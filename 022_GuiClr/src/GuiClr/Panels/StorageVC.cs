namespace GuiClr.Panels
{
	internal partial class StorageVC: NativeHandles.ModelViewControlBase
	{
		/// <summary>
		/// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
		/// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
		/// </summary>
		protected override unsafe boost.StorageModelPtr* CreateModel_(boost.StorageModelPtr* p0)
		{
		    return p0;
		}

		protected override void AttachCbs_()
		{
		}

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
