/// <summary>
/// The native global behind the input page's action pickers (InputActionPicker): the width of the
/// action box, the start value that Module1.InitScaleX210 gives it.
/// </summary>
internal unsafe partial class Module1
{
    internal static int nac = GuiClr.Layout.ScaleX(210);
}
