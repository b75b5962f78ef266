/*
 * Converts a raw ReachOut message string into a JsonReachOutMessage.
 */
namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    public interface IReachOutMessageParser
    {
        JsonReachOutMessage Parse(string message);
    }
}
