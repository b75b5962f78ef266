/*
 * Builds a localized string by feeding format arguments one at a time into a native formatter.
 * Each % applies one argument and returns the same helper, so calls chain as GetString(key) % a %
 * b.
 */
using System;
using std;
using boost;

namespace Owl
{
    unsafe partial class LocalizationHelper: IDisposable
    {
        private Formatter* m_pFormatter;

        public static LocalizationHelper operator %(LocalizationHelper pThis, o* arg)
        {
            Native.FormatArgument((boost.ob*) pThis.m_pFormatter, arg);
            return pThis;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
