/*
 * Gives the JSON shape of a feature: its name, whether it is single-window, and its window
 * entries.
 */
using System.Collections.Generic;

// ReSharper disable InconsistentNaming

namespace GuiClr.App.Prodigy
{
    public interface IJsonFeature
    {
        string Name { get; }
        bool IsSingleWindow { get; }
        IEnumerable<IJsonFeatureWindow> Windows { get; }
    }
}
