/*
 * Fields by which candidate replacement devices can be sorted.
 */
namespace GuiClr.Setup
{
    enum CandidateReplacementDeviceSortType
    {
        Name,
        Model,
        PhysicalAddress,
        Manufacturer
    }
}
