/*
 * Columns by which license plate matches can be sorted; the enum is internal to this assembly.
 */
namespace GuiClr.ViewWindow
{
    enum LicensePlateMatchesSortType
    {
        Time,
        DetectedPlate,
        MatchedPlate,
        Confidence,
        Server,
        Device,
        MatchedWatchlist,
    }
}
