using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using EagleCs;

using GuiClr.App.Enums;

namespace GuiClr.App
{
  /// <summary>
  /// Options for an appearance search. It holds the search task and the time range, and can rebuild
  /// the search parameters.
  /// </summary>
  public interface ISearchOptions : IDisposable
  {
    /// <summary>
    /// Gets or sets the search task.
    /// </summary>
    IAppearanceSearchTask SearchTask { get; set; }
    
    /// <summary>
    /// Gets or sets the time range of the search options.
    /// </summary>    
    TimeRange            TimeRange    { get; set; }


    /// <summary>
    /// Starts the search asynchronous.
    /// </summary>
    /// <returns>The search task.</returns>
    Task StartSearch();

    /// <summary>
    /// Refreshes the search parameters to match different options.
    /// </summary>
    /// <param name="mode">The search mode.</param>
    /// <param name="sourceDevice">The source device.</param>
    /// <param name="searchParametersStartTime">The search parameters start time.</param>
    /// <param name="sourceId">The source identifier of the object.</param>
    /// <param name="objectTime"> The time when the search parameter object happens.</param>
    /// <param name="inputRoi">The ROI.</param>
    /// <param name="targetDevices">The target devices.</param>
    /// <param name="timeRange">The time range.</param>
    void RefreshParameters(AppearanceSearchMode mode, DeviceGid sourceDevice, DateTime searchParametersStartTime, uint sourceId, DateTime objectTime, IRoiGeometry inputRoi, IEnumerable<DeviceGid> targetDevices, TimeRange timeRange);
  }
}
