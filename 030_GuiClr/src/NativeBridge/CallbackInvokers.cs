/*
 * Two invokers derived from RefClassInvoker each hold a delegate and a malloc'd copy of one native
 * callback argument, for a later call through a synchronization control. The constructor copies
 * the argument, DoInvoke_ dereferences that copy and passes its value to the delegate, and Dispose
 * runs OnDispose_ before the base disposal.
 */
using System.Windows.Forms;

using GuiClr;
using GuiClr.Forms;
using CmnClient;

namespace NativeBridge
{
	// To Eagle++ ////////////////////////////////////////////////////////
	#region Synchronization

	internal sealed partial class FloatCallbackInvoker : RefClassInvoker
	{

		#region Constructor

		unsafe public FloatCallbackInvoker(RefCountedViewModel p_RefClass, GuiClr.FloatHandler p_Delegate, Control p_SynchronizationObject, float* param1)
			: base(p_RefClass, p_SynchronizationObject)
		{
			m_Delegate = p_Delegate;


			// Copying into its own buffer means the caller's pointer need not outlive the
			// constructor. The 4 bytes match the size of a float.
			float* pLocal_param1 = (float*) Native.malloc(4);
			if(pLocal_param1 != null){
				*pLocal_param1 = *param1;
				this.m_pParam1 = pLocal_param1;
			} else {
				// If allocation fails the argument is not copied and the field stays null.
				this.m_pParam1 = null;
			}
		}

		#endregion

		#region Mirrored Methods: => Eagle++

		protected sealed override unsafe void DoInvoke_()
		{
			// The stored float is passed by value.
			m_Delegate(*m_pParam1);
		}


		
		protected sealed override void Dispose(bool disposing)
		{
			if(disposing){
				// OnDispose_ sits in try so base disposal still runs if it throws. The
				// non-disposing path keeps the same order.
				try{ OnDispose_(true); }
				finally{ base.Dispose(true); }
			} else {
				try{ OnDispose_(false); }
				finally{ base.Dispose(false); }
			}
		}

		#endregion

		#region Fields

		private GuiClr.FloatHandler m_Delegate;
		unsafe private float* m_pParam1;

		#endregion
	}

	internal sealed partial class DownloadResultCallbackInvoker : RefClassInvoker
	{

		#region Constructor

		unsafe public DownloadResultCallbackInvoker(RefCountedViewModel p_RefClass, GuiClr.Forms.InteropSystemBugReportDownloadResultCb p_Delegate, Control p_SynchronizationObject, StreamingPackageDownloadResult_t* param1)
			: base(p_RefClass, p_SynchronizationObject)
		{
			m_Delegate = p_Delegate;


			// The buffer is sized by the struct's own size, and the assignment below copies the
			// struct bytewise into it.
			StreamingPackageDownloadResult_t* pLocal_param1 = (StreamingPackageDownloadResult_t*) Native.malloc( sizeof(StreamingPackageDownloadResult_t) );
			if(pLocal_param1 != null){
				*pLocal_param1 = *param1;
				this.m_pParam1 = pLocal_param1;
			} else {
				this.m_pParam1 = null;
			}
		}

		#endregion

		#region Mirrored Methods: => Eagle++

		protected sealed override unsafe void DoInvoke_()
		{
			// Dereferencing hands the delegate a copy of the stored struct.
			m_Delegate(*m_pParam1);
		}


		
		protected sealed override void Dispose(bool disposing)
		{
			if(disposing){
				try{ OnDispose_(true); }
				finally{ base.Dispose(true); }
			} else {
				try{ OnDispose_(false); }
				finally{ base.Dispose(false); }
			}
		}

		#endregion

		#region Fields

		private GuiClr.Forms.InteropSystemBugReportDownloadResultCb m_Delegate;
		unsafe private StreamingPackageDownloadResult_t* m_pParam1;

		#endregion
	}

	#endregion // Synchronization
};
