/*
 * Declares an unsafe callback that receives one pointer to a server schedule record.
 */
namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropServerScheduleCb( boost.ServerScheduleRecord* serverSchedule );
}
