/*
 * Contract for an object holding a chosen set of event severities: it exposes the set, can
 * initialize it, and raises an event when it changes.
 */
using System.Collections.Generic;
using EagleClr;

namespace GuiClr.Audit
{
    public delegate void SelectedSeverityLevelsChangedHandler();

    public interface IEventSeverityLevelFilter
    {
        event SelectedSeverityLevelsChangedHandler SelectedSeverityLevelsChanged;

        void InitializeSelectedSeverityLevels();

        IEnumerable<Severity> SelectedSeverityLevels { get; }
    }
}
