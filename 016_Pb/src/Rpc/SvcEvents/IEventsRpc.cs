/*
 * Declares the EventsRpc contract: two subscribe and unsubscribe pairs plus a send operation, each
 * mapping one request message to one response.
 */
using Pb.Rpc.SvcEvents;

namespace Pb.Rpc.SvcEvents
{
  /// <summary>
  /// RPC definition for the EventsRpc service
  /// </summary>
  public interface IEventsRpc
  {
    EventNotificationSubscribeRsp EventNotificationSubscribe(EventNotificationSubscribeReq request);
    EventNotificationUnsubscribeRsp EventNotificationUnsubscribe(EventNotificationUnsubscribeReq request);
    /// <summary>
    /// The numbered pair has its own message types, so it is a separate wire operation rather than
    /// an overload of the first pair.
    /// </summary>
    EventNotificationSubscribe2Rsp EventNotificationSubscribe2(EventNotificationSubscribe2Req request);
    EventNotificationUnsubscribe2Rsp EventNotificationUnsubscribe2(EventNotificationUnsubscribe2Req request);
    EventSendRsp EventSend(EventSendReq request);
  };
}
