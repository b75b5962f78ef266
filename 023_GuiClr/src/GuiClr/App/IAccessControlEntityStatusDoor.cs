/*
 * Door status that adds its parent panel id and the current door state.
 */
namespace GuiClr.App
{
    public interface IAccessControlEntityStatusDoor : IAccessControlEntityStatus
    {
        AccessControlGid PanelId { get; }

        DoorState_t DoorState { get; }
    }
}
