/*
 * Wraps callbacks so they run on the UI thread that owns a given WinForms control, with their
 * arguments bound when the request is built. Each request takes a count on a ModelControlBase in
 * its constructor. It then posts itself through Control.BeginInvoke and disposes itself after the
 * delegate runs, which releases that count. When it cannot be posted, it disposes at once.
 * Subclasses store a delegate and pointer arguments, supply DoInvoke_, and do their own cleanup in
 * Dispose before the base releases the count.
 */
namespace NativeHandles
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using GuiClr;
	using GuiClr.Timeline;
	using boost;

	////
	// Defers a call onto the UI thread of a synchronization object
	// and holds a reference on the model while it is pending
	internal abstract class InvokeRequest : IDisposable
	{
		/// <summary>
		/// Control whose thread runs the call; when null, BeginInvoke only disposes the request.
		/// </summary>
		private Control m_pSynchronzationObject;
		/// <summary>
		/// Model kept counted while the call is pending; it is null once released or when no count
		/// was kept, and every release path checks for null.
		/// </summary>
		protected ModelControlBase m_pRefClass;

		public InvokeRequest(ModelControlBase pRefClass, Control pSynchronizationObject)
		{
			m_pRefClass = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;
			// A null model is rejected before any count is taken.
			if (m_pRefClass == null)
				throw new Exception("NULL Ref Class");

			// IncreaseRefCount's return decides whether the model is kept. A return of 1 or less
			// drops the reference, so BeginInvoke later disposes without calling the delegate. A
			// return of 2 keeps it, and the matching DecreaseRefCount happens in Destruct_.
			if (m_pRefClass.IncreaseRefCount() <= 1)
				m_pRefClass = null;
		}

		////
		// buffer delegate to sync object, and delete ourselves when done
		public void BeginInvoke()
		{
			// Each early exit disposes the request, so the count taken in the constructor is
			// released even though the delegate never runs.
			if (m_pSynchronzationObject == null)
			{
				this.Dispose();
				return;
			}
			else if (m_pRefClass == null)
			{
				this.Dispose();
				return;
			}
			else if (!m_pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
			{
				// Without a window handle there is no message loop to post to, and
				// Control.BeginInvoke would throw, so the request is dropped here.
				this.Dispose();
				return;
			}

			// Posts Invoke_ asynchronously; the control holds the delegate, which keeps this
			// object alive until the UI thread runs it.
			m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
		} // End BeginInvoke

		////
		// internal helper
		private void Invoke_()
		{
			// Dispose comes after the call, so the model count is held for the whole run of the
			// delegate.
			DoInvoke_();
			this.Dispose();
		}

		////
		// fill in the delegate argument-bound version
		protected abstract void DoInvoke_();

		#region Destruction
		~InvokeRequest()
		{
			// Finalizer path, taken only when Dispose was never called, for example when a posted
			// call never ran.
			Dispose(false);
		}

		private void DestructUnmanaged_()
		{
			// Releases the count without clearing the field; a subclass that already ran Destruct_
			// leaves it null, so no second release happens.
			m_pRefClass?.DecreaseRefCount();
		}

		protected void Destruct_()
		{
			m_pRefClass?.DecreaseRefCount();
			// Clearing the field means repeated calls, such as a subclass's Destruct_ followed by
			// the base Dispose, release the count only once.
			m_pRefClass = null;
		}

		public void Dispose()
		{
			Dispose(true);
			// Dispose has already released the count, so the finalizer is suppressed and does not
			// run for this object.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				Destruct_();
			}
			else
			{
				DestructUnmanaged_();
			}
		}
		#endregion
	};

	////
	// SysTime delegate
	internal sealed unsafe class SysTimeInvoke : InvokeRequest
	{
		private SysTimeTimeHandler m_pDelegate;
		/// <summary>
		/// Pointers are stored, not the values they point to; the pointees are read only when
		/// DoInvoke_ runs on the UI thread, so that memory must stay valid until then.
		/// </summary>
		private Eagle.SysTime* m_pParam1;
		private Eagle.SysTime* m_pParam2;

		public SysTimeInvoke(ModelControlBase pRefClass, SysTimeTimeHandler pDelegate, Eagle.SysTime* pParam1, Eagle.SysTime* pParam2, Control pSynchronizationObject) :
			base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			m_pParam1 = pParam1;
			m_pParam2 = pParam2;
		}

		////
		// fill in the delegate argument-bound version
		protected override void DoInvoke_() { m_pDelegate(m_pParam1, m_pParam2); }

		#region Destruction
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					// Destruct_ releases and clears the count, so base.Dispose then finds the
					// field null and the model count drops only once.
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
					// The finalize path also uses Destruct_, so DestructUnmanaged_ in the base
					// then sees null and does nothing.
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		} // End Dispose
		#endregion
	} // End SysTimeInvoke

	////
	// Uuid-timestamp delegate
	internal sealed unsafe class UuidTimeInvoke : InvokeRequest
	{
		private UuidTimeHandler m_pDelegate;
		private Eagle.Uuid* m_pParam1;
		private Eagle.SysTime* m_pParam2;

		public UuidTimeInvoke(ModelControlBase pRefClass, UuidTimeHandler pDelegate, Eagle.Uuid* pParam1, Eagle.SysTime* pParam2, Control pSynchronizationObject) :
			base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			m_pParam1 = pParam1;
			m_pParam2 = pParam2;
		}

		////
		// fill in the delegate argument-bound version
		protected override void DoInvoke_() { m_pDelegate(m_pParam1, m_pParam2); }

		#region Destruction
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					// Same single-release order as SysTimeInvoke.Dispose.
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
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		} // End Dispose
		#endregion
	} // End UuidTimeInvoke

	////
	// buffer-filling delegate
	internal sealed unsafe partial class GraphicsBufferInvoke : InvokeRequest
	{
		private InteropTimelineDataGraphicsBufferCb m_pDelegate;
		private GraphicsBuffer* m_pParam1;

		public GraphicsBufferInvoke(ModelControlBase pRefClass, InteropTimelineDataGraphicsBufferCb pDelegate, GraphicsBuffer* pParam1, Control pSynchronizationObject) :
			base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			m_pParam1 = pParam1;
		}

		////
		// fill in the delegate argument-bound version
		protected override void DoInvoke_() { m_pDelegate(m_pParam1); }

		#region Destruction
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					// OnDispose_ runs before the base releases the model count; OnFinalize_ takes
					// its place on the finalizer path.
					OnDispose_();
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
					OnFinalize_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		} // End Dispose
		#endregion
	} // End GraphicsBufferInvoke

	////
	// buffer highlight delegate
	internal sealed unsafe class HighlightChangedInvoke : InvokeRequest
	{
		private InteropTimelineHighlightChangedCb m_pDelegate;
		private CmnSys.DeviceAddress* m_pParam1;
		private Eagle.SysTime* m_pParam2;
		private Eagle.SysTime* m_pParam3;
		private Eagle.Uuid* m_pParam4;
		/// <summary>
		/// This pointer is dereferenced only when DoInvoke_ runs, so the delegate gets the bool
		/// value present at call time, not at construction.
		/// </summary>
		private bool* m_pParam5;

		public HighlightChangedInvoke(ModelControlBase pRefClass, InteropTimelineHighlightChangedCb pDelegate, CmnSys.DeviceAddress* pParam1, Eagle.SysTime* pParam2, Eagle.SysTime* pParam3, Eagle.Uuid* pParam4, bool* pParam5, Control pSynchronizationObject) :
			base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
			m_pParam1 = pParam1;
			m_pParam2 = pParam2;
			m_pParam3 = pParam3;
			m_pParam4 = pParam4;
			m_pParam5 = pParam5;
		}

		////
		// fill in the delegate argument-bound version
		protected override void DoInvoke_() { m_pDelegate(m_pParam1, m_pParam2, m_pParam3, m_pParam4, *m_pParam5); }

		#region Destruction
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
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
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		} // End Dispose
		#endregion
	} // End HighlightChangedInvoke

	////
	// non-parametric simple delegate
	internal sealed class VoidInvoke : InvokeRequest
	{
		private VoidHandler m_pDelegate;

		public VoidInvoke(ModelControlBase pRefClass, VoidHandler pDelegate, Control pSynchronizationObject) :
			base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
		}

		////
		// fill in the delegate argument-bound version
		protected override void DoInvoke_() { m_pDelegate(); }

		#region Destruction
		/// <summary>
		/// Hides the base Destruct_ with new and only clears the delegate; the base Dispose that
		/// follows releases the model count.
		/// </summary>
		private new void Destruct_()
		{
			m_pDelegate = null;
		} // End Destruct

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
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
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		} // End Dispose
		#endregion
	} // End VoidInvoke
} // namespace NativeHandles
