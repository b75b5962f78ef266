/*
 * Two-value enum naming a drop position, Above or Below.
 */
namespace GuiClr.Behaviours
{
    public enum DropLocation { Above, Below }
}
