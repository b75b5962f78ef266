/*
 * Protobuf-net enum of application protocol kinds, where each constant is the integer carried in
 * messages and its ProtoEnum attribute repeats the same name and number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.If
{

    [global::ProtoBuf.ProtoContract(Name = @"AppProtocolType")]
    public enum AppProtocolType
    {
    /// <summary>
    /// Zero is both the unknown marker and default(AppProtocolType).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_UNKNOWN", Value = 0)]
    APP_PROTOCOL_TYPE_UNKNOWN = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_SOAP", Value = 1)]
    APP_PROTOCOL_TYPE_SOAP = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_SOAP_SSL", Value = 2)]
    APP_PROTOCOL_TYPE_SOAP_SSL = 2,
    /// <summary>
    /// The numbers are not contiguous because 3, 8 and 10 are skipped, so code must not treat the
    /// values as a dense 0..N range or index an array of ten entries by them.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_HTTP", Value = 4)]
    APP_PROTOCOL_TYPE_HTTP = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_HTTPS", Value = 5)]
    APP_PROTOCOL_TYPE_HTTPS = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_TCP_RAW", Value = 6)]
    APP_PROTOCOL_TYPE_TCP_RAW = 6,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_NTP", Value = 7)]
    APP_PROTOCOL_TYPE_NTP = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_RTSP", Value = 9)]
    APP_PROTOCOL_TYPE_RTSP = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_HTTP_XML", Value = 11)]
    APP_PROTOCOL_TYPE_HTTP_XML = 11,
    [global::ProtoBuf.ProtoEnum(Name = @"APP_PROTOCOL_TYPE_MODBUS", Value = 12)]
    APP_PROTOCOL_TYPE_MODBUS = 12
    }

}
