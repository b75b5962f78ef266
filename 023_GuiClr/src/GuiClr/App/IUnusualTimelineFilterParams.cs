/*
 * Extends the timeline filter with the selected anomaly types, a settable minimum anomaly duration
 * and a settable uint rarity.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
  public interface IUnusualTimelineFilterParams : ITimelineFilterParams
  {
    IEnumerable< AnomalyType > SelectedAnomalyTypes { get; }
    TimeSpan MinimumAnomalyDuration { get; set; }
    uint Rarity { get; set; }
  }
}
