/*
 * Disposable proxy that activates or deactivates a rule asynchronously across a set of supported
 * clusters, each returning an awaitable Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.ViewWindow.FocusAttention
{
    public interface IFocusAttentionRuleProxy : IDisposable
    {
        Task ActivateRule(IEnumerable<ClusterInfo> supportedClusters);
        Task DeactivateRule(IEnumerable<ClusterInfo> supportedClusters );
    }
}
