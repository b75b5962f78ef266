/*
 * Enumerates four coding dependency values numbered from zero: IDR, I, P and B.
 */
namespace GuiClr.App
{
    public enum CodingDepend
    {
        IDR = 0,
        I = 1,
        P = 2,
        B = 3
    }
}
