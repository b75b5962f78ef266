using System;

namespace GuiClr.App
{
    /// <summary>
    /// Each analytic is its own bit, so a source can report several at once.
    /// </summary>
    [Flags]
    public enum ExternalAnalyticsCaps
    {
        AppearanceSearchPerson = 1 << 0,
        AppearanceSearchVehicle = 1 << 1,
        ObjectDetection = 1 << 2,
        FaceDetection = 1 << 3,
        ObjectGeneration = 1 << 4,
        FaceMatching = 1 << 5,
        FaceMaskDetection = 1 << 6,
        AppearanceSearchFromImage = 1 << 7,
        // The capability 034's custom faceted search asks a site for; no named capability means it.
        HumanFaceMappingInspectionProcess = 1 << 8,
        // The face enrollment's (021) appearance search from its images.
        MultiImageQuery = AppearanceSearchFromImage
    }
}
