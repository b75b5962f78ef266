/*
 * Holds a native formatter and lets callers chain arguments into it with %. Each use passes the
 * argument to Module1.gvv and returns the same helper, so a % b % c feeds all three arguments to
 * one formatter.
 */
using System;
using Owl;
using std;

namespace NativeBridge;

internal partial class LocalizationHelper : IDisposable
{
    private unsafe Formatter* m_pFormatter;

    public static unsafe LocalizationHelper operator %(LocalizationHelper pThis, NativeStringBuffer* arg)
    {
        Module1.gvv((boost.BoostCt*)pThis.m_pFormatter, arg);
        return pThis;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
