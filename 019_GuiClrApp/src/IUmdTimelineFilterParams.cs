using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The parameters of the unusual-motion timeline filter that the stream group applies.
    /// </summary>
    public interface IUmdTimelineFilterParams : ITimelineFilterParams
    {
        IEnumerable<AnomalyType> SelectedAnomalyTypes { get; }
        TimeSpan MinimumAnomalyDuration { get; set; }
        uint Rarity { get; set; }
    }
}
