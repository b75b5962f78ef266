/*
 * Declares unsafe callbacks that take times, uuids and graphics buffers as pointers; TimelineVC's
 * events and the ViewerUi invokers use these types.
 */
namespace GuiClr
{
    using Eagle;
    using boost;

    internal unsafe delegate void InteropTimelineDataGraphicsBufferCb(DataGraphicsBuffer* pBuffer);

    internal unsafe delegate void SysTimeTimeHandler(SysTime* p0, SysTime* p1);

    internal unsafe delegate void UuidErrorHandler(Uuid2* p0, int p1);

    internal unsafe delegate void UuidHandler(Uuid2* p0);

    internal unsafe delegate void UuidTimeHandler(Uuid2* uuid, SysTime* time);

}
