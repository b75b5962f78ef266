/*
 * Declares the protobuf-net enum of webhook message kinds, with UNKNOWN at zero so an unset value
 * reads as unknown.
 */
namespace Pb.CmnSys.Webhooks
{

    [global::ProtoBuf.ProtoContract(Name = @"WebhookNotificationType")]
    public enum WebhookNotificationType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN", Value = 0)]
        UNKNOWN = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"HELLO", Value = 1)]
        HELLO = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"HEARTBEAT", Value = 2)]
        HEARTBEAT = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"NOTIFICATION", Value = 3)]
        NOTIFICATION = 3
    }

}
