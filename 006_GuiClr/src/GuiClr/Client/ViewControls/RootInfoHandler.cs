/*
 * Declares an assembly-internal unsafe callback receiving one pointer to a NativeRecordUmber
 * record.
 */
namespace GuiClr.Client.ViewControls
{
    internal unsafe delegate void RootInfoHandler(boost.NativeRecordUmber* p0);
}
