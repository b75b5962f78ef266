/*
 * Declares a generic Clone that returns a T rather than object.
 */
namespace GuiClr.App
{
    public interface ICloneable<T>
    {
        T Clone();
    }
}
