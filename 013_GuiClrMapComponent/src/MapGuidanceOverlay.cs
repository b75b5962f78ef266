/*
 * Backs the guidance message shown over the map when there are no buildings and no outdoor
 * devices. Each Show method sets both the visibility flag and the text through SetValue_, and
 * AcknowledgeGuidanceTextCommand hides the message again. Monitor mode picks its text from whether
 * any editable clusters exist, while edit mode always uses one localized text.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.MapComponent.Helpers;
using GuiClr.MapComponent.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.MapComponent
{
    public class MapGuidanceOverlay : ProxyBase, IMapGuidanceOverlay
    {
        private bool m_isDisplayingGuidanceText;
        private string m_guidanceText;

        public MapGuidanceOverlay()
        {
            AcknowledgeGuidanceTextCommand = new DelegateCommand(AcknowledgeGuidanceText);
        }

        public bool IsDisplayingGuidanceText
        {
            get => m_isDisplayingGuidanceText;
            set => SetValue_(ref m_isDisplayingGuidanceText, value, nameof(IsDisplayingGuidanceText));
        }

        public string GuidanceText
        {
            get => m_guidanceText;
            set => SetValue_(ref m_guidanceText, value, nameof(GuidanceText));
        }

        public DelegateCommand AcknowledgeGuidanceTextCommand { get; }

        public void AcknowledgeGuidanceText()
        {
            // Only the flag is cleared; GuidanceText keeps its last value until a Show method sets
            // it again.
            IsDisplayingGuidanceText = false;
        }

        public void ShowMessageForEmptyMonitorModeMap(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            if (IsMapEmpty_(buildings, outdoorDevices))
            {
                IsDisplayingGuidanceText = true;
                var editableClusters = MapUtils.GetAuthenticatedGeoMapsEditableClusters();
                // Example: if the user has at least one editable cluster, the text invites them to
                // manage maps; with none, the other text is used.
                GuidanceText = editableClusters.Any() ? Localization.GetString("MapsOnboardingTextMonitorModeManageMapsPrivilege") 
                    : Localization.GetString("MapsOnboardingTextMonitorModeNoManageMapsPrivilege");
            }
            else
            {
                IsDisplayingGuidanceText = false;
            }
        }

        public void ShowMessageForEmptyEditModeMap(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            if (IsMapEmpty_(buildings, outdoorDevices))
            {
                IsDisplayingGuidanceText = true;
                // The localized text contains the two characters backslash and t, which are turned
                // into real tab characters here so the layout shows tabs.
                GuidanceText = $"{Localization.GetString("MapsOnboardingTextEditMode")}".Replace("\\t", "\t");
            }
            else
            {
                IsDisplayingGuidanceText = false;
            }
        }

        private bool IsMapEmpty_(List<IBuilding> buildings, List<IGeoLocatedEntity> outdoorDevices)
        {
            // Both lists must be non-null, since Count is read without a check; an empty pair
            // counts as an empty map.
            return buildings.Count == 0 && outdoorDevices.Count == 0;
        }
    }
}
