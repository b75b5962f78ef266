/*
 * Declares two assembly-internal unsafe callbacks, one taking a NativeRecordOrchid pointer, the
 * other a NativeRecordPlume pointer.
 */
namespace GuiClr.Client.ViewControls
{
    internal unsafe delegate void TextSourceInfoHandler(boost.NativeRecordOrchid* p0);
    internal unsafe delegate void TextSourceListInfoHandler(boost.NativeRecordPlume* p0);
}
