/*
 * Managed wrapper that owns a native formatter. The % operator feeds arguments into it and returns
 * the same helper, ToString yields the formatted text, and disposal or finalization releases the
 * formatter through Module1.gue.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Owl
{
	internal partial class LocalizationHelper : IDisposable
	{
		private unsafe void OnDispose_()
		{
			Module1.gue(ref this.m_pFormatter);
		}

		private unsafe void OnFinalize_()
		{
			Module1.gue(ref this.m_pFormatter);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDispose_();
			}
			else
			{
				this.OnFinalize_();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public static unsafe LocalizationHelper operator %(LocalizationHelper pThis, std.bq* arg)
		{
			// Returning pThis lets calls chain, e.g. GetString(key) % a % b.
			Module1.hqs((boost.bpl*)pThis.m_pFormatter, arg);
			return pThis;
		}

		public override string ToString()
		{
			return this.op_Implicit();
		}

		private unsafe Formatter* m_pFormatter;
	}
}
