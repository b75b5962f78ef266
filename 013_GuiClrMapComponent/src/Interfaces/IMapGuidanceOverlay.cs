/*
 * Exposes guidance text, whether it is currently displayed, and a command to acknowledge it. The
 * Show methods take the current buildings and outdoor devices so that an empty map in monitor or
 * edit mode can get its own message.
 */
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Commands;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapGuidanceOverlay
    {
        string GuidanceText { get; }
        bool IsDisplayingGuidanceText { get; }
        DelegateCommand AcknowledgeGuidanceTextCommand { get; }

        void AcknowledgeGuidanceText();
        void ShowMessageForEmptyMonitorModeMap(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices);
        void ShowMessageForEmptyEditModeMap(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices);
    }
}
