using System;

namespace NativeHandles
{
    /// <summary>
    /// What a page holds its native half by, as the page's field names it: the page reads it as
    /// its own handle (EmailAlertsSetupPage: NativeEmailAlertsPageHandle) and disposes it. Written
    /// from its callers.
    /// </summary>
    internal interface NativeImplHolder : IDisposable
    {
    }

    internal partial class NativeEmailAlertsPageHandle : NativeImplHolder
    {
    }
}
