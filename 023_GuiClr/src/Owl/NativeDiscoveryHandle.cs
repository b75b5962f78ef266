/*
 * Holds a native discovery record pointer for DeviceDiscoveryInfo. Explicit disposal and
 * finalization both end in Clear, and GetRef hands out the stored pointer without changing the
 * handle's state.
 */
using System;

namespace Owl {
	internal partial class NativeDiscoveryHandle : IDisposable
	{
	  ~NativeDiscoveryHandle()
	  {
	    Dispose(false);
	  }

	  protected virtual void Dispose(bool disposing)
	  {
	    if (disposing)
	      this.OnDispose();
	    else
	      this.OnFinalize();
	  }

	  public void Dispose()
	  {
	    Dispose(true);
	    GC.SuppressFinalize(this);
	  }
	private
	  void OnFinalize()
	  {
	    Clear();
	  }
	private
	  void OnDispose()
	  {
	    Clear();
	  }
	public
		unsafe GuiClr.App.DeviceDiscoveryInfoPrivateImpl* 	GetRef()
		{
			return pNative;
		}
	private
		unsafe GuiClr.App.DeviceDiscoveryInfoPrivateImpl* 	pNative;
	private
		unsafe IAutoNativePtrDeleter* m_pDeleter;
	}
} // namespace Owl
