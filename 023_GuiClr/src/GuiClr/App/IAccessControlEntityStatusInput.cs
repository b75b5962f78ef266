/*
 * Input status that adds the id of its subpanel.
 */
namespace GuiClr.App
{
    public interface IAccessControlEntityStatusInput : IAccessControlEntityStatus
    {
        AccessControlGid SubPanelId { get; }
    }
}
