/*
 * Subpanel status that adds the id of its parent panel.
 */
namespace GuiClr.App
{
    public interface IAccessControlEntityStatusSubPanel : IAccessControlEntityStatus
    {
        AccessControlGid PanelId { get; }

    }
}
