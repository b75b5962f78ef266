/*
 * Names GPU architectures as fixed ints, Unknown 0 through Ampere 4.
 */
namespace EagleClr {
    public enum GpuArchitectureType : int
    {
        Unknown = 0, Maxwell = 1, Pascal = 2, Turing = 3, Ampere = 4
    }
}
