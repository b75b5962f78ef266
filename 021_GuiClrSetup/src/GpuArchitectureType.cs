/*
 * GPU architecture generations; Unknown is the first member and so the default value.
 */
namespace GuiClr.Setup
{
    public enum GpuArchitectureType
    {
        Unknown,
        Maxwell,
        Pascal,
        Turing,
        Ampere
    }
}
