/*
 * Lists the shapes a cone's FovType can take, with unknown as a third value besides rectangular
 * and circular.
 */
namespace GuiClr.MapComponent.Parser
{
    public enum FovType
    {
        rectangular,
        circular,
        unknown
    }
}
