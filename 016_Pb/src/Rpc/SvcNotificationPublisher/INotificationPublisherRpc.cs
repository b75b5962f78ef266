using Pb.Rpc.SvcNotificationPublisher;

namespace Pb.Rpc.SvcNotificationPublisher
{
  /// <summary>
  /// Lets subscribers register with and unregister from the notification publisher.
  /// </summary>
  public interface INotificationPublisherRpc
  {
    /// <param name="request">
    /// Notification publisher subscriber registration request.
    /// </param>
    /// <returns>
    /// NotificationSubscribeRsp
    /// </returns>
    NotificationSubscribeRsp NotificationSubscribe(NotificationSubscribeReq request);

    /// <param name="request">
    /// Notification publisher subscriber unregistration request.
    /// </param>
    /// <returns>
    /// NotificationUnsubscribeRsp
    /// </returns>
    NotificationUnsubscribeRsp NotificationUnsubscribe(NotificationUnsubscribeReq request);
  }
}
