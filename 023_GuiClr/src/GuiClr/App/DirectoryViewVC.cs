/*
 * Connects a directory view's managed object to native callbacks and keeps it subscribable.
 * DirectoryViewVC exposes four view events whose add and remove accessors are synchronized, and it
 * raises the changed, closed and revert-result events. On disposal it closes the view before it
 * releases its native implementation block. The adapter classes in EagleClr bind one extra
 * argument (an error handler, a cluster id or a request handler) to a delegate, and expose a
 * narrower delegate whose Imported method passes the call on with that argument added. The
 * CallProxy classes hold a delegate and pointer arguments in fields so that DoInvoke_ can later
 * call the delegate with them, and their Destruct_ methods hand those pointer fields to Module1
 * routines.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;
using GuiClr;
using EagleClr;
using CmnSys;
using CmnSys.Nodes;
using CmnSys.Directory;

namespace GuiClr.App
{
	public partial class DirectoryViewVC : IManagedViewModel
	{
		/// <summary>
		/// Backing fields for the four events start as null, meaning no subscribers; the add and
		/// remove accessors below combine delegates into them and remove delegates from them.
		/// </summary>
		private ViewOpenResultHandler
		_handler_ViewOpenResult = null;
		private ViewChangedHandler
		_handler_ViewChanged = null;
		private ViewClosedHandler
		_handler_ViewClosed = null;
		private ViewRevertResultHandler
		_handler_ViewRevertResult = null;
		protected ViewType
		m_viewType;

		/// <summary>
		/// Readonly handle to the native implementation block; NativeImpl reads its pointer through
		/// GetRef, and only the disposing branch of Dispose calls its Dispose, after base.Dispose.
		/// </summary>
		private readonly NativeMem<
			DirectoryViewVCNativeImpl
		>
		m_pNativeImpl;
		private bool m_disposed = false;
		/// <summary>
		/// With disposing true the view is closed, the base is disposed and the native block is
		/// released, in that order; with disposing false only the close and base.Dispose run.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			// The nested finally blocks make each later step run even when an earlier one throws,
			// so base.Dispose and the native block release still happen if Close fails.
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					try
					{
						base.Dispose(disposing);
					}
					finally
					{
						m_pNativeImpl.Dispose();
					}
				}
				return;
			}
			// On this path m_disposed is not set and m_pNativeImpl is not disposed; the only work
			// is Close, through DesPtr_, and then base.Dispose.
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		/// <summary>
		/// m_disposed becomes true only after Destruct_ returns normally, so if Close throws the
		/// flag stays false.
		/// </summary>
		private void
		Dispose_()
		{
			Destruct_();
			m_disposed = true;
		}

		/// <summary>
		/// The base version does nothing; it has an effect only when a derived class overrides it.
		/// </summary>
		public virtual void
		SetChangesPending()
		{
		}

		public event ViewOpenResultHandler
		ViewOpenResult
		{
			// Synchronized on an instance accessor locks this instance, so concurrent add and
			// remove calls are serialized and cannot lose each other's updates to the combined
			// delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_handler_ViewOpenResult
					+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_handler_ViewOpenResult
					-= value;
			}
		}

		public event ViewChangedHandler
		ViewChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_handler_ViewChanged
					+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_handler_ViewChanged
					-= value;
			}
		}
		/// <summary>
		/// Takes the sender and the ViewChanged payload and passes them unchanged to every
		/// subscribed handler.
		/// </summary>
		[SpecialName]
		protected void
		raise_ViewChanged(
			object
			value0,
			ViewChanged
			value1
			)
		{
			// Reading the field into a local once means a remove on another thread between the
			// null check and the call cannot turn the call into a null invocation.
			var handler = _handler_ViewChanged;
			// With no subscribers the field is null and the raise returns silently.
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		public event ViewClosedHandler
		ViewClosed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_handler_ViewClosed
					+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_handler_ViewClosed
					-= value;
			}
		}
		/// <summary>
		/// Uses the same copy-then-check pattern as raise_ViewChanged, for the ViewClosed payload.
		/// </summary>
		[SpecialName]
		protected void
		raise_ViewClosed(
			object
			value0,
			ViewClosed
			value1
			)
		{
			var handler = _handler_ViewClosed;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		public event ViewRevertResultHandler
		ViewRevertResult
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_handler_ViewRevertResult
					+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_handler_ViewRevertResult
					-= value;
			}
		}

		/// <summary>
		/// Does the same work as Dispose_ without setting m_disposed; the non-disposing branch of
		/// Dispose uses it.
		/// </summary>
		private void
		DesPtr_()
		{
			this.Destruct_();
		}

		/// <summary>
		/// Empty in this class, so an interop view-request result is ignored unless a derived class
		/// overrides this.
		/// </summary>
		protected virtual unsafe void
		ViewRequestResultCbInterop_(
			int
			error,
			CmnSys.Directory.ViewRequestResultInterop*
			interopResult
			)
		{
		}

		/// <summary>
		/// Converts the raw Int32 error code to EagleClr.Error by a plain cast, with no range
		/// check, and raises ViewRevertResult with this object as the sender.
		/// </summary>
		protected virtual void
		ViewRevertResultCb_(
			Int32
			error
			)
		{
			this.raise_ViewRevertResult(this, (EagleClr.Error)error);
		}

		/// <summary>
		/// Both disposal paths end up here, so closing the view is the one teardown step shared by
		/// finalization and explicit disposal.
		/// </summary>
		private void
		Destruct_()
		{
			Close();
		}

		/// <summary>
		/// Pointer to the native implementation, taken fresh from m_pNativeImpl on each read and
		/// not cached.
		/// </summary>
		private unsafe DirectoryViewVCNativeImpl*
		NativeImpl
		{
			get
			{
				return (this.m_pNativeImpl.GetRef());
			}
		}
	}
}
namespace EagleClr
{
	/// <summary>
	/// Turns a three-argument ViewRequestWithHandlerResultCb into a two-argument
	/// ViewRequestResultCb by holding the ClusterMgmtRequestHandler and adding it as the third
	/// argument on each call.
	/// </summary>
	class ViewRequestResultAdapter
	{
		GuiClr.App.ViewRequestWithHandlerResultCb
			m_inDlg;
		GuiClr.App.ViewRequestResultCb
			m_outDlg;
		GuiClr.App.ClusterMgmtRequestHandler
			m_addedArg;
		public unsafe ViewRequestResultAdapter(GuiClr.App.ViewRequestWithHandlerResultCb inDlg, GuiClr.App.ClusterMgmtRequestHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			// The wrapped delegate is created once, so every read of WrappedDelegate returns the
			// same delegate instance, and that delegate's target keeps this adapter reachable for
			// as long as the delegate is referenced.
			m_outDlg = Imported;
		}
		public GuiClr.App.ViewRequestResultCb WrappedDelegate
		{
			get { return m_outDlg; }
		}
		/// <summary>
		/// Passes the error code and the block pointer through as received and adds the stored
		/// handler; nothing is copied or checked here.
		/// </summary>
		private unsafe void Imported(int a1, NativeLayouts.OpaqueBlock16_109* a2)
		{
			this.m_inDlg(a1, a2, m_addedArg);
		}
	}

	/// <summary>
	/// Same binding shape as ViewRequestResultAdapter: a NodeServiceAddResponseHandler receives the
	/// add-server-node result pointer plus the ErrorHandler fixed at construction.
	/// </summary>
	class AddServerNodeResultAdapter
	{
		GuiClr.App.NodeServiceAddResponseHandler
			m_inDlg;
		GuiClr.App.AddServerNodeResultHandler
			m_outDlg;
		ErrorHandler
			m_addedArg;
		public unsafe AddServerNodeResultAdapter(GuiClr.App.NodeServiceAddResponseHandler inDlg, ErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.AddServerNodeResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Nodes.AddServerNodeResult_t* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Binds an ErrorHandler to a NodeServiceSaveSharedPeerInfoResponseHandler so it can serve as a
	/// one-argument SaveSharedPeerInfoResultHandler.
	/// </summary>
	class SaveSharedPeerInfoResultAdapter
	{
		GuiClr.App.NodeServiceSaveSharedPeerInfoResponseHandler
			m_inDlg;
		GuiClr.App.SaveSharedPeerInfoResultHandler
			m_outDlg;
		ErrorHandler
			m_addedArg;
		public unsafe SaveSharedPeerInfoResultAdapter(GuiClr.App.NodeServiceSaveSharedPeerInfoResponseHandler inDlg, ErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.SaveSharedPeerInfoResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Nodes.SaveSharedPeerInfoResult_t* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Binds an ErrorHandler to a NodeServiceForgetResponseHandler so it can serve as a
	/// one-argument ForgetClusterResultHandler.
	/// </summary>
	class ForgetClusterResultAdapter
	{
		GuiClr.App.NodeServiceForgetResponseHandler
			m_inDlg;
		GuiClr.App.ForgetClusterResultHandler
			m_outDlg;
		ErrorHandler
			m_addedArg;
		public unsafe ForgetClusterResultAdapter(GuiClr.App.NodeServiceForgetResponseHandler inDlg, ErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.ForgetClusterResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Nodes.ForgetClusterResult_t* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Adds a fixed ClusterGid to view-changed callbacks, letting one ViewChangedWithClusterCb tell
	/// apart changes from different clusters through separate adapter instances.
	/// </summary>
	class DirectoryViewChangedAdapter
	{
		GuiClr.App.ViewChangedWithClusterCb
			m_inDlg;
		GuiClr.App.DirectoryViewChangedHandler
			m_outDlg;
		GuiClr.App.ClusterGid
			m_addedArg;
		public unsafe DirectoryViewChangedAdapter(GuiClr.App.ViewChangedWithClusterCb inDlg, GuiClr.App.ClusterGid addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.DirectoryViewChangedHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(NativeLayouts.OpaqueBlock16_103* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Counterpart of DirectoryViewChangedAdapter for view-closed callbacks, adding the same kind
	/// of ClusterGid to each forwarded call.
	/// </summary>
	class DirectoryViewClosedAdapter
	{
		GuiClr.App.ViewClosedWithClusterCb
			m_inDlg;
		GuiClr.App.DirectoryViewClosedHandler
			m_outDlg;
		GuiClr.App.ClusterGid
			m_addedArg;
		public unsafe DirectoryViewClosedAdapter(GuiClr.App.ViewClosedWithClusterCb inDlg, GuiClr.App.ClusterGid addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.DirectoryViewClosedHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(NativeLayouts.OpaqueBlock16_104* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// The only adapter here that is not unsafe, because both sides take a plain int error code;
	/// the ClusterGid is added as the second argument.
	/// </summary>
	class ErrorHandlerAdapter
	{
		GuiClr.App.ErrorHandlerWithClusterCb
			m_inDlg;
		GuiClr.ErrorHandler
			m_outDlg;
		GuiClr.App.ClusterGid
			m_addedArg;
		public ErrorHandlerAdapter(GuiClr.App.ErrorHandlerWithClusterCb inDlg, GuiClr.App.ClusterGid addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.ErrorHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private void Imported(int a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Binds an ErrorHandler to a RemoveInstallerResponseHandler, forwarding the InstallerRemoval
	/// pointer unchanged.
	/// </summary>
	class RemoveInstallerResultAdapter
	{
		GuiClr.App.RemoveInstallerResponseHandler
			m_inDlg;
		GuiClr.App.RemoveInstallerResultHandler
			m_outDlg;
		ErrorHandler
			m_addedArg;
		public unsafe RemoveInstallerResultAdapter(GuiClr.App.RemoveInstallerResponseHandler inDlg, ErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.RemoveInstallerResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Rpc.InstallerRemoval* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Differs from the other result adapters only in binding an RsuErrorHandler rather than an
	/// ErrorHandler.
	/// </summary>
	class UpgradeResultAdapter
	{
		GuiClr.App.UpgradeResponseHandler
			m_inDlg;
		GuiClr.App.UpgradeResultHandler
			m_outDlg;
		RsuErrorHandler
			m_addedArg;
		public unsafe UpgradeResultAdapter(GuiClr.App.UpgradeResponseHandler inDlg, RsuErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.UpgradeResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Rpc.UpgradeResult_t* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}

	/// <summary>
	/// Binds an ErrorHandler to an AddSiteViewItemResponseHandler, forwarding the result data
	/// pointer unchanged.
	/// </summary>
	class AddSiteViewItemResultAdapter
	{
		GuiClr.App.AddSiteViewItemResponseHandler
			m_inDlg;
		GuiClr.App.AddSiteViewItemResultHandler
			m_outDlg;
		ErrorHandler
			m_addedArg;
		public unsafe AddSiteViewItemResultAdapter(GuiClr.App.AddSiteViewItemResponseHandler inDlg, ErrorHandler addedArg)
		{
			m_inDlg = inDlg;
			m_addedArg = addedArg;
			m_outDlg = Imported;
		}
		public GuiClr.App.AddSiteViewItemResultHandler WrappedDelegate
		{
			get { return m_outDlg; }
		}
		private unsafe void Imported(CmnSys.Rpc.AddSiteViewItemResultData* a1)
		{
			this.m_inDlg(a1, m_addedArg);
		}
	}
	sealed unsafe partial class DeviceMgmtCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// The delegate and the two pointer fields hold everything DoInvoke_ needs, so the proxy
		/// can be invoked after the code that created it has returned.
		/// </summary>
		GuiClr.App.DeviceMgmtCbHandler
			m_pDelegate;
		CmnClient.DeviceMgmt.Service.DmResult_t*
			m_pParam1;
		DeviceMgmtNativeHandler*
			m_pParam2;
		/// <summary>
		/// Both branches reach Destruct_, through Dispose_ or DesPtr_, so the pointer fields and
		/// the delegate are cleared whether disposal is explicit or not.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			// base.Dispose sits in a finally block so the base class is disposed even when
			// Destruct_ throws.
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			// Passes the stored pointers themselves, not copies of what they point to, so they
			// must still be valid when the invoke happens.
			this.m_pDelegate(this.m_pParam1, this.m_pParam2);
		}
		private void
		Destruct_()
		{
			// The two pointer fields go by reference to Module1 routines one at a time, and the
			// delegate is cleared after them.
			Module1.awuo(ref this.m_pParam1);
			Module1.awup(ref this.m_pParam2);
			Module1.ClearDeviceMgmtHandler(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class ClusterMgmtGidsCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds an int pointer, a 24-byte opaque block pointer and a native handler pointer for a
		/// ClusterMgmtGidsCbHandler call.
		/// </summary>
		GuiClr.App.ClusterMgmtGidsCbHandler
			m_pDelegate;
		int*
			m_pParam1;
		NativeLayouts.OpaqueBlock24_10*
			m_pParam2;
		ClusterMgmtGidsNativeHandler*
			m_pParam3;
		/// <summary>
		/// Same two-path disposal as the other proxies, both ending in Destruct_.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
	}

	sealed unsafe partial class ClusterMgmtCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Two int pointers and a native handler pointer are held for a ClusterMgmtCbHandler call.
		/// </summary>
		GuiClr.App.ClusterMgmtCbHandler
			m_pDelegate;
		int*
			m_pParam1;
		int*
			m_pParam2;
		ClusterMgmtNativeHandler*
			m_pParam3;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			// The two int pointers are dereferenced here, so the delegate gets their values as
			// they are at invoke time, while the handler pointer is passed as is.
			this.m_pDelegate(*this.m_pParam1, *this.m_pParam2, this.m_pParam3);
		}
	}

	sealed unsafe partial class RemoveSiteViewItemCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Wraps a RemoveSiteViewItemCompletedCb with the SiteViewItemRemoval pointer it is to
		/// receive.
		/// </summary>
		GuiClr.App.RemoveSiteViewItemCompletedCb
			m_pDelegate;
		CmnSys.Rpc.SiteViewItemRemoval*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The removal pointer is handed to Module1 by reference before the delegate is
			// cleared.
			Module1.awxn(ref this.m_pParam1);
			Module1.ClearRemoveSiteViewItemCompletedCb(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class AddSiteViewItemResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds an AddSiteViewItemResultHandler with its result data pointer; compare
		/// AddSiteViewItemResultAdapter, which produces this handler type.
		/// </summary>
		GuiClr.App.AddSiteViewItemResultHandler
			m_pDelegate;
		CmnSys.Rpc.AddSiteViewItemResultData*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The result data pointer is handed to Module1 by reference first, then the handler is
			// cleared.
			Module1.awxl(ref this.m_pParam1);
			Module1.ClearAddSiteViewItemResultHandler(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class TriggerMacroRpcCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds a TriggerMacroRpcCompletedCb and the macro RPC result pointer it is to receive.
		/// </summary>
		GuiClr.App.TriggerMacroRpcCompletedCb
			m_pDelegate;
		CmnSys.Rpc.TriggerMacroRpcResult_t*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The result pointer is handed to Module1 by reference first, then the callback is
			// cleared.
			Module1.awxj(ref this.m_pParam1);
			Module1.ClearTriggerMacroRpcCompletedCb(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class UpgradeResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds an UpgradeResultHandler, the delegate type that UpgradeResultAdapter exposes, with
		/// its result pointer.
		/// </summary>
		GuiClr.App.UpgradeResultHandler
			m_pDelegate;
		CmnSys.Rpc.UpgradeResult_t*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The upgrade result pointer is handed to Module1 by reference, then the handler is
			// cleared.
			Module1.awxh(ref this.m_pParam1);
			Module1.ClearUpgradeResultHandler(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class RemoveInstallerResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds a RemoveInstallerResultHandler with the InstallerRemoval pointer it is to receive.
		/// </summary>
		GuiClr.App.RemoveInstallerResultHandler
			m_pDelegate;
		CmnSys.Rpc.InstallerRemoval*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The removal pointer is handed to Module1 by reference, then the handler is cleared.
			Module1.awxf(ref this.m_pParam1);
			Module1.ClearRemoveInstallerResultHandler(ref this.m_pDelegate);
		}
	}

	/// <summary>
	/// Pairs a ViewClosedCb with its own 16-byte block obtained in the constructor, instead of
	/// keeping the caller's param1 pointer.
	/// </summary>
	sealed unsafe class ViewClosedCallProxy
		: InvokeProxyBase
	{
		GuiClr.App.ViewClosedCb
			m_pDelegate;
		NativeLayouts.OpaqueBlock16_104*
			m_pParam1;

		/// <summary>
		/// pSynchronizationObject goes to InvokeProxyBase; this constructor itself only stores the
		/// delegate and sets up m_pParam1.
		/// </summary>
		public unsafe
		ViewClosedCallProxy(
			GuiClr.App.ViewClosedCb
			pDelegate,
			Control
			pSynchronizationObject,
			NativeLayouts.OpaqueBlock16_104*
			param1
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			NativeLayouts.OpaqueBlock16_104*
			__pParam1;

			// Asks Module1.@new for 16 bytes, which matches the size in the OpaqueBlock16_104 type
			// name.
			NativeLayouts.OpaqueBlock16_104*
			pTmpObj2 = (NativeLayouts.OpaqueBlock16_104*)Module1.@new(16uL);
			// When @new returns null, bksb is skipped and m_pParam1 stays null, so DoInvoke_ would
			// then pass null to the delegate.
			if (pTmpObj2 != null)
			{
				// bksb receives the new block and the caller's param1, and its return value, not
				// pTmpObj2 directly, becomes the stored pointer.
				__pParam1 = (Module1.bksb(pTmpObj2, param1));
			}
			else
			{
				__pParam1 = (null);
			}
			m_pParam1 = (__pParam1);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// The same asdh routine that DirectoryViewClosedCallProxy uses for this block type
			// takes the field by reference before the delegate is cleared.
			Module1.asdh(ref this.m_pParam1);
			Module1.ClearViewClosedCb(ref this.m_pDelegate);
		}
	}

	/// <summary>
	/// Same shape as ViewClosedCallProxy, but for ViewChangedCb and OpaqueBlock16_103.
	/// </summary>
	sealed unsafe class ViewChangedCallProxy
		: InvokeProxyBase
	{
		GuiClr.App.ViewChangedCb
			m_pDelegate;
		NativeLayouts.OpaqueBlock16_103*
			m_pParam1;

		public unsafe
		ViewChangedCallProxy(
			GuiClr.App.ViewChangedCb
			pDelegate,
			Control
			pSynchronizationObject,
			NativeLayouts.OpaqueBlock16_103*
			param1
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			NativeLayouts.OpaqueBlock16_103*
			__pParam1;

			// 16 bytes are requested for the OpaqueBlock16_103 parameter; a null result leaves
			// m_pParam1 null.
			NativeLayouts.OpaqueBlock16_103*
			pTmpObj2 = (NativeLayouts.OpaqueBlock16_103*)Module1.@new(16uL);
			if (pTmpObj2 != null)
			{
				// bksc plays the role that bksb plays for OpaqueBlock16_104, filling the new block
				// from param1 and returning the pointer to store.
				__pParam1 = (Module1.bksc(pTmpObj2, param1));
			}
			else
			{
				__pParam1 = (null);
			}
			m_pParam1 = (__pParam1);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// asdf takes the changed-view block by reference, the counterpart of asdh for closed
			// views.
			Module1.asdf(ref this.m_pParam1);
			Module1.ClearViewChangedCb(ref this.m_pDelegate);
		}
	}

	/// <summary>
	/// Identical to ViewClosedCallProxy except that the delegate is a DirectoryViewClosedHandler,
	/// the type DirectoryViewClosedAdapter exposes.
	/// </summary>
	sealed unsafe class DirectoryViewClosedCallProxy
		: InvokeProxyBase
	{
		GuiClr.App.DirectoryViewClosedHandler
			m_pDelegate;
		NativeLayouts.OpaqueBlock16_104*
			m_pParam1;

		public unsafe
		DirectoryViewClosedCallProxy(
			GuiClr.App.DirectoryViewClosedHandler
			pDelegate,
			Control
			pSynchronizationObject,
			NativeLayouts.OpaqueBlock16_104*
			param1
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			NativeLayouts.OpaqueBlock16_104*
			__pParam1;

			// The same 16-byte request and bksb setup as ViewClosedCallProxy, so both proxies hold
			// their block in the same way.
			NativeLayouts.OpaqueBlock16_104*
			pTmpObj2 = (NativeLayouts.OpaqueBlock16_104*)Module1.@new(16uL);
			if (pTmpObj2 != null)
			{
				__pParam1 = (Module1.bksb(pTmpObj2, param1));
			}
			else
			{
				__pParam1 = (null);
			}
			m_pParam1 = (__pParam1);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// Shares asdh with ViewClosedCallProxy, then clears the DirectoryViewClosedHandler.
			Module1.asdh(ref this.m_pParam1);
			Module1.ClearDirectoryViewClosedHandler(ref this.m_pDelegate);
		}
	}

	/// <summary>
	/// Identical to ViewChangedCallProxy except that the delegate is a DirectoryViewChangedHandler,
	/// the type DirectoryViewChangedAdapter exposes.
	/// </summary>
	sealed unsafe class DirectoryViewChangedCallProxy
		: InvokeProxyBase
	{
		GuiClr.App.DirectoryViewChangedHandler
			m_pDelegate;
		NativeLayouts.OpaqueBlock16_103*
			m_pParam1;

		public unsafe
		DirectoryViewChangedCallProxy(
			GuiClr.App.DirectoryViewChangedHandler
			pDelegate,
			Control
			pSynchronizationObject,
			NativeLayouts.OpaqueBlock16_103*
			param1
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			NativeLayouts.OpaqueBlock16_103*
			__pParam1;

			// The same 16-byte request and bksc setup as ViewChangedCallProxy.
			NativeLayouts.OpaqueBlock16_103*
			pTmpObj2 = (NativeLayouts.OpaqueBlock16_103*)Module1.@new(16uL);
			if (pTmpObj2 != null)
			{
				__pParam1 = (Module1.bksc(pTmpObj2, param1));
			}
			else
			{
				__pParam1 = (null);
			}
			m_pParam1 = (__pParam1);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// Shares asdf with ViewChangedCallProxy, then clears the DirectoryViewChangedHandler.
			Module1.asdf(ref this.m_pParam1);
			Module1.ClearDirectoryViewChangedHandler(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class ForgetClusterResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds a ForgetClusterResultHandler with the ForgetClusterResult_t pointer passed to it
		/// on invoke.
		/// </summary>
		GuiClr.App.ForgetClusterResultHandler
			m_pDelegate;
		CmnSys.Nodes.ForgetClusterResult_t*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
	}

	sealed unsafe partial class SaveSharedPeerInfoResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds a SaveSharedPeerInfoResultHandler with the SaveSharedPeerInfoResult_t pointer
		/// passed to it on invoke.
		/// </summary>
		GuiClr.App.SaveSharedPeerInfoResultHandler
			m_pDelegate;
		CmnSys.Nodes.SaveSharedPeerInfoResult_t*
			m_pParam1;
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
	}

	/// <summary>
	/// Holds an AddServerNodeResultHandler with its own result block obtained in the constructor.
	/// </summary>
	sealed unsafe class AddServerNodeResultCallProxy
		: InvokeProxyBase
	{
		GuiClr.App.AddServerNodeResultHandler
			m_pDelegate;
		CmnSys.Nodes.AddServerNodeResult_t*
			m_pParam1;

		public unsafe
		AddServerNodeResultCallProxy(
			GuiClr.App.AddServerNodeResultHandler
			pDelegate,
			Control
			pSynchronizationObject,
			CmnSys.Nodes.AddServerNodeResult_t*
			param1
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			CmnSys.Nodes.AddServerNodeResult_t*
			__pParam1;

			// This result type gets 24 bytes, unlike the 16-byte view blocks; a null from @new
			// leaves m_pParam1 null.
			CmnSys.Nodes.AddServerNodeResult_t*
			pTmpObj2 = (CmnSys.Nodes.AddServerNodeResult_t*)Module1.@new(24uL);
			if (pTmpObj2 != null)
			{
				// bmgd receives the new block and the caller's param1, and its return value is
				// stored.
				__pParam1 = (Module1.bmgd(pTmpObj2, param1));
			}
			else
			{
				__pParam1 = (null);
			}
			m_pParam1 = (__pParam1);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			this.m_pDelegate(this.m_pParam1);
		}
		private void
		Destruct_()
		{
			// awwv takes the result pointer by reference, then the handler is cleared.
			Module1.awwv(ref this.m_pParam1);
			Module1.ClearAddServerNodeResultHandler(ref this.m_pDelegate);
		}
	}

	sealed unsafe partial class ViewRequestResultCallProxy
		: InvokeProxyBase
	{
		/// <summary>
		/// Holds a ViewRequestResultCb, an owned int for the error code and a 16-byte block for the
		/// result.
		/// </summary>
		GuiClr.App.ViewRequestResultCb
			m_pDelegate;
		int*
			m_pParam1;
		NativeLayouts.OpaqueBlock16_109*
			m_pParam2;

		public unsafe
		ViewRequestResultCallProxy(
			GuiClr.App.ViewRequestResultCb
			pDelegate,
			Control
			pSynchronizationObject,
			int*
			param1,
			NativeLayouts.OpaqueBlock16_109*
			param2
			)
			: base(pSynchronizationObject)
		{
			m_pDelegate = pDelegate;

			int*
			__pParam1;

			NativeLayouts.OpaqueBlock16_109*
			__pParam2;

			// The error code is copied by value into a fresh 4-byte int, so later changes to the
			// caller's *param1 do not reach the proxy; for example, a caller value of 5 stays 5
			// here.
			int*
			pTmpObj3 = (int*)Module1.@new(4uL);
			if (pTmpObj3 != null)
			{
				*pTmpObj3 = *param1;
				__pParam1 = (pTmpObj3);
			}
			else
			{
				__pParam1 = (null);
			}

			// The result block is set up separately through bldh, with the same null handling as
			// the int.
			NativeLayouts.OpaqueBlock16_109*
			pTmpObj4 = (NativeLayouts.OpaqueBlock16_109*)Module1.@new(16uL);
			if (pTmpObj4 != null)
			{
				__pParam2 = (Module1.bldh(pTmpObj4, param2));
			}
			else
			{
				__pParam2 = (null);
			}
			// Both fields are assigned only after both requests finish, so a failed first request
			// does not stop the second from being attempted.
			m_pParam1 = (__pParam1);
			m_pParam2 = (__pParam2);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void
		Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing
			)
		{
			#region [.repeated Dispose boilerplate.]
			if (disposing)
			{
				try
				{
					Dispose_();
				}
				finally
				{
					base.Dispose(disposing);
				}
				return;
			}
			try
			{
				DesPtr_();
			}
			finally
			{
				base.Dispose(disposing);
			}
			#endregion /* .repeated Dispose boilerplate. */
		}

		private void
		Dispose_()
		{
			Destruct_();
		}

		private void
		DesPtr_()
		{
			Destruct_();
		}
		protected override void
		DoInvoke_()
		{
			// The error pointer is dereferenced at invoke time and the value is passed, while the
			// block pointer is passed as is.
			this.m_pDelegate(*this.m_pParam1, this.m_pParam2);
		}
	}
}
