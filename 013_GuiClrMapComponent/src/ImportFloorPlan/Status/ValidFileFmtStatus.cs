/*
 * Builds display text for a parsed file: one localized summary line per building with its name and
 * level count, joined by newlines, plus the file date as text.
 */
using System.Linq;
using EagleClr;
using GuiClr.MapComponent.Parser.Interfaces;

namespace GuiClr.MapComponent.ImportFloorPlan.Status
{
    /// <summary>
    /// Indicates that imported file has been parsed successfully.
    /// </summary>
    public class ValidFileFmtStatus : IImportFloorPlanStatus
    {
        public ValidFileFmtStatus(IMapData fmtFileData)
        {
            var summaryList = fmtFileData.Buildings.Select(
                building => (Localization.GetString("ImportFmtDialogBuildingsSummary") % building.Name % building.LevelInfos.Count()).ToString());
            // Aggregate has no seed, so at least one building is needed. One building gives its
            // line unchanged, and three give three lines separated by two newlines.
            BuildingsSummary = summaryList.Aggregate((a, b) => a + System.Environment.NewLine + b);
            DateOfCreation = fmtFileData.FileDate.ToString();
        }

        public string Message { get; }

        public string BuildingsSummary { get; }

        public string DateOfCreation { get; }
    }
}
