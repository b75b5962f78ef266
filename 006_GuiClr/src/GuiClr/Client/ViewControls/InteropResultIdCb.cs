/*
 * Declares an unsafe callback receiving a numeric id and a pointer to native result data.
 */
namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropResultIdCb( uint id, boost.NativeResultData* pResult );
}
