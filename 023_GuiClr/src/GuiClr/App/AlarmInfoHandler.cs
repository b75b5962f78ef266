/*
 * Callback invoked with one alarm's information.
 */
namespace GuiClr.App
{
    public delegate void AlarmInfoHandler(IAlarmInfo alarm);
}
