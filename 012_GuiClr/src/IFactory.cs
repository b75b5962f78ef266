/*
 * Declares a generic factory contract whose Create produces a TInstance.
 */
using System.Runtime.CompilerServices;

namespace GuiClr
{
    public interface IFactory<TInstance>
    {
        TInstance Create();
    }
}
