/*
 * Declares an unsafe handler taking a sender object, a numeric id and a native result data
 * pointer.
 */
namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void ResultIdHandler(object sender, uint id, boost.NativeResultData* pResult);
}
