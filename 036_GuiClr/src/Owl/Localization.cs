/*
 * LocalizationHelper wraps a native formatter pointer. GetString builds one from a key, and each %
 * operator feeds one native string to it through Module1.fnl and returns the same helper, so
 * arguments chain.
 */
using System;

namespace Owl
{
    internal partial class LocalizationHelper : IDisposable
    {
        private unsafe Formatter* m_pFormatter;

        public static unsafe LocalizationHelper operator %(LocalizationHelper pThis, std.StdString* arg)
        {
            Module1.fnl((boost.BoostCq*)pThis.m_pFormatter, arg);
            return pThis;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class Localization
    {
        public static unsafe LocalizationHelper GetString(std.StdString* key)
        {
            return new LocalizationHelper(key);
        }

        public Localization()
        {
        }
    }
}
