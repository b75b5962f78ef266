/*
 * Holds a setup view controller and a native pointer, and publishes a TextSourceChanged event.
 * Dispose(true) and the finalizer both pass the pointer by ref to Module1.aimj.
 */
using System;
using System.Runtime.CompilerServices;
using EagleClr;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.TextTransact
{
	#region TextSourceHolder definition.
	class TextSourceHolder : IDisposable
	{
		#region IDisposable methods
    private unsafe void Destroy_()
  {
    global::Module1.aimj(ref m_pImpl);
  }
    private unsafe void Finalize_()
  {
    global::Module1.aimj(ref m_pImpl);
  }
    protected virtual void Dispose(bool disposing)
  {
    if (disposing)
      Destroy_();
    else
      Finalize_();
  }
    public void Dispose()
  {
    Dispose(true);
    // Suppressing finalization after disposing keeps the finalizer path from running afterwards.
    GC.SuppressFinalize(this);
  }
    ~TextSourceHolder() { Dispose(false); }
		#endregion

		#region Convenience properties

		public TextTransactSetupVC TextTransactSetupVC
		{
			get { return m_pVC; }
			set { m_pVC = value; }
		}
		#endregion

		#region Event management
		private event VoidHandler TextSourceChanged_;
		public event VoidHandler TextSourceChanged
		{
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				TextSourceChanged_ += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				TextSourceChanged_ -= value;
			}
		}
		protected void raise_TextSourceChanged()
		{
			// Copying the delegate first means an unsubscribe on another thread can't make it null
			// between the check and the call.
			VoidHandler pTextSourceChanged = TextSourceChanged_;
			if (pTextSourceChanged != null)
				pTextSourceChanged();
		}
		#endregion

		#region Private data members
    TextTransactSetupVC m_pVC;
    unsafe TextSourceHolderNativeImpl_t* m_pImpl;
		#endregion
	};
	#endregion
}
