/*
 * Declares an entity's Gid along with its FovType string and FovInfo.
 */
namespace GuiClr.App
{
    public interface IEntityFov
    {
        Gid Gid { get; }
        string FovType { get; }
        FovInfo FovInfo { get; }
    }
}
