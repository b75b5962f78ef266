/*
 * Starts device analytics operations (teach apply, teach restore, self-learning reset,
 * unusual-motion learning reset) and keeps each returned asynchronous operation handle in a field.
 * The Result_ callbacks clear the matching field when they are invoked. The Response_ handlers
 * report outcomes to the user in modal boxes titled with the localized main window title; a
 * negative error code means failure, and the localized failure text is formatted with that code.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using Owl;

namespace GuiClr.Bookmarks
{
	public partial class AnalyticsManager : IDisposable
	{
		public AnalyticsManager()
		{
		}

		private void OnDispose_()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDispose_();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void TeachApply(DeviceGid device)
		{
			// The handle stays referenced while the request is outstanding; OnTeachApplyResult_
			// sets it back to null when the result arrives.
			this.m_beginTeachApplyOp = this.TeachApply(device, new TeachApplyRequestHandler(this.OnTeachApplyResult_));
		}

		public void TeachRestore(DeviceGid device)
		{
			this.m_beginTeachRestoreOp = this.TeachRestore(device, new TeachRestoreRequestHandler(this.OnTeachRestoreResult_));
		}

		public void SelfLearningReset(DeviceGid device)
		{
			this.m_beginSelfLearningResetOp = this.SelfLearningReset(device, new SelfLearningResetRequestHandler(this.OnSelfLearningResetResult_));
		}

		public void UnusualMotionLearningReset(DeviceGid device)
		{
			this.m_beginUnusualMotionLearningResetOp = this.UnusualMotionLearningReset(device, new UnusualMotionLearningResetRequestHandler(this.OnUnusualMotionLearningResetResponse_));
		}

		public void OnTeachApplyResult_(int error)
		{
			this.m_beginTeachApplyOp = null;
		}

		public void OnTeachRestoreResult_(int error)
		{
			this.m_beginTeachRestoreOp = null;
		}

		public void OnSelfLearningResetResult_(int error)
		{
			this.m_beginSelfLearningResetOp = null;
		}

		public void OnUnusualMotionLearningResetResult_(int error)
		{
			this.m_beginUnusualMotionLearningResetOp = null;
		}

		private void OnTeachRestoreResponse_(int error)
		{
			// Zero and positive codes count as success; e.g. 0 shows the success dialog, while -5
			// shows the failure text with -5 substituted through the % formatter.
			if (error >= 0)
			{
				DialogManager.ShowModalMessageBox(Localization.GetString("TeachSettingsRestoreSuccessDialog"), Localization.GetString("MainWindowTitle").op_Implicit(), DialogManager.Buttons.OK, DialogManager.Icon.Information);
			}
			else
			{
				DialogManager.ShowModalMessageBox(Localization.GetString("TeachSettingsRestoreFailedDialog") % error, Localization.GetString("MainWindowTitle").op_Implicit(), DialogManager.Buttons.OK, DialogManager.Icon.Error);
			}
		}

		private void OnSelfLearningResetResponse_(int error)
		{
			// Only failures are shown; a non-negative code produces no dialog.
			if (error < 0)
			{
				DialogManager.ShowModalMessageBox(Localization.GetString("AnalyticsSelfLearningResetFailedDialog") % error, Localization.GetString("MainWindowTitle").op_Implicit(), DialogManager.Buttons.OK, DialogManager.Icon.Error);
			}
		}

		private void OnUnusualMotionLearningResetResponse_(int error)
		{
			if (error < 0)
			{
				DialogManager.ShowModalMessageBox(Localization.GetString("UnusualMotionLearningResetFailedDialog") % error, Localization.GetString("MainWindowTitle").op_Implicit(), DialogManager.Buttons.OK, DialogManager.Icon.Error);
			}
		}

		/// <summary>
		/// Non-null from TeachApply until OnTeachApplyResult_ runs.
		/// </summary>
		private IAsyncOperation m_beginTeachApplyOp;

		private IAsyncOperation m_beginTeachRestoreOp;

		private IAsyncOperation m_beginSelfLearningResetOp;

		private IAsyncOperation m_beginUnusualMotionLearningResetOp;
	}
}
