/*
 * Declares a disposable search task that runs an async appearance search from a source device,
 * timestamp and id, across devices and a time range.
 */
using EagleCs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.App
{
    public interface IAppearanceSearchTask : ISearchTask, IDisposable
    {
        Task SearchAsync(Gid sourceDevice, DateTime timeStamp, uint sourceId, List<Gid> devices, TimeRange timeRange);
        bool IsFacetSearch { get; }
    }
}
