/*
 * Focus attention filter settings: devices to exclude, map and hexagon hiding, and per-category
 * show flags.
 */
using System.Collections.Generic;

namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionFilter
    {
        List<DeviceGid> GidsToExclude { get; set; }

        bool ShouldHideMiniMap { get; set; }

        bool ShouldHideDeviceHexagons { get; set; }

        bool ShowAlarms { get; }

        bool ShowAnomalies { get; }

        bool ShowMotion { get; }

        bool ShowAnalytics { get;  }

        bool ShowClassifiedObjectAnomalies { get; }

        bool ShowFaceMatches { get; }

        bool ShowLprMatches { get; }

        bool ShowNoFaceMask { get; }

        bool ShowWeapon { get; }

        /// <summary>
        /// The Show flags are read-only, while the CanShow flags for classified anomalies, face,
        /// plate and weapon matches are settable. How each pair combines is left to implementers.
        /// </summary>
        bool CanShowClassifiedObjectAnomalies { get; set; }

        bool CanShowFaceMatches { get; set; }

        bool CanShowLprMatches { get; set; }

        bool CanShowWeapon { get; set; }
    }
}
