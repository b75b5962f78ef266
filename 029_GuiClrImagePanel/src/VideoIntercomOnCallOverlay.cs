/*
 * Declares the on-call intercom overlay as a member-less IVideoIntercomOverlay type.
 */
namespace GuiClr.ImagePanel
{
    public class VideoIntercomOnCallOverlay : IVideoIntercomOverlay { }
}
