/*
 * GPU architecture generations, Maxwell through Ampere, with 0 as Unknown.
 */
namespace GuiClr.Audit
{
    public enum GpuArchitectureType
    {
        Unknown = 0,
        Maxwell = 1,
        Pascal = 2,
        Turing = 3,
        Ampere = 4,
    }
}
