/*
 * Try-pattern query for a ReachOut message together with its count and type.
 */
namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    public interface IReachOutSdkProxy
    {
        bool TryGetReachOutMessage(out string message, out int messageCount, out int messageType);
    }
}
