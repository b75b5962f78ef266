/*
 * Reports a central station test message's error result together with the server id it concerns.
 */
namespace GuiClr.App
{
    public delegate void CentralStationTestMessageResponseHandler(EagleClr.Error result, ServerGid serverName);
}
