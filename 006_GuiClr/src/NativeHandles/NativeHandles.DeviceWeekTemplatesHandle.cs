using System;
using GuiClr.Client.SetupWindows;


namespace NativeHandles
{
	unsafe partial class DeviceWeekTemplatesHandle : IDisposable
	{
		private DeviceWeekTemplatesNativeImpl* pNative;
		private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		private void Destruct_()
		{
			Clear();
		}
		private void DestructFinal_()
		{
			Clear();
		}
		public DeviceWeekTemplatesNativeImpl* GetRef()
		{
			return pNative;
		}
		protected virtual void Dispose(bool b)
		{
			if (b)
			{
				this.Clear();
			}
			else
			{
				this.Clear();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
