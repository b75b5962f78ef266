/*
 * Holds a native formatter. The % operator feeds one argument to the formatter and returns the
 * same helper, so calls can chain.
 */
using System;

namespace ViewerUi
{
	internal partial class LocalizationHelper : IDisposable
	{
		private unsafe Formatter* m_pFormatter;

		public unsafe static LocalizationHelper operator %(LocalizationHelper pThis, std.StdString* arg)
		{
			Module1.czl((boost.ci*)pThis.m_pFormatter, arg);
			return pThis;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
