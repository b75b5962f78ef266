/*
 * Protobuf-net enums describe image layout, rotation, media kind and coding, integrity codes,
 * temperature, detections, motion and analytics rendering, and each constant is the number carried
 * in protocol buffer messages. Each ProtoEnum attribute repeats its member's name and number.
 * Every type except ImgRotation and Authentication puts an UNKNOWN or INVALID member at 0, which
 * is also default(T); those two put NONE there instead. MediaCategory gives a coarse kind and
 * MediaCoding a specific codec, whose numbers are grouped into image, video, audio and metadata
 * bands. DetectionClass and DetectionSubclass are separate lists, and the subclass numbers never
 * overlap the class numbers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Media
{

    /// <summary>
    /// Pixel layouts are numbered 1 to 11 with no gaps, and 0 marks an invalid format. RGB and BGR,
    /// and XRGB and BGRX, are separate members, so channel order is part of the value and a
    /// converter must check for each one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ImgFormat")]
    public enum ImgFormat
    {
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_INVALID", Value = 0)]
    IMG_FORMAT_INVALID = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_MONO", Value = 1)]
    IMG_FORMAT_MONO = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_BAYER", Value = 2)]
    IMG_FORMAT_BAYER = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_RGB", Value = 3)]
    IMG_FORMAT_RGB = 3,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_BGR", Value = 4)]
    IMG_FORMAT_BGR = 4,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_XRGB", Value = 5)]
    IMG_FORMAT_XRGB = 5,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_BGRX", Value = 6)]
    IMG_FORMAT_BGRX = 6,
    /// <summary>
    /// A plain YCC sits at 7 next to YCC444, YCC422 and YCC420 at 8 to 10, and nothing here ties it
    /// to one of them, so code that handles 8 to 10 does not cover 7.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_YCC", Value = 7)]
    IMG_FORMAT_YCC = 7,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_YCC444", Value = 8)]
    IMG_FORMAT_YCC444 = 8,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_YCC422", Value = 9)]
    IMG_FORMAT_YCC422 = 9,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_YCC420", Value = 10)]
    IMG_FORMAT_YCC420 = 10,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FORMAT_NV12", Value = 11)]
    IMG_FORMAT_NV12 = 11
    }

    /// <summary>
    /// ODD is 1, EVEN is 2 and BOTH is 3, which equals ODD | EVEN numerically, but the type has no
    /// [Flags] attribute, so treat each value as one choice and compare with == rather than bit
    /// masks.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ImgField")]
    public enum ImgField
    {
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FIELD_INVALID", Value = 0)]
    IMG_FIELD_INVALID = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FIELD_ODD", Value = 1)]
    IMG_FIELD_ODD = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FIELD_EVEN", Value = 2)]
    IMG_FIELD_EVEN = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_FIELD_BOTH", Value = 3)]
    IMG_FIELD_BOTH = 3
    }

    /// <summary>
    /// By the member names, the angle is the value times 90 degrees clockwise: CW_270 is 3, and 3 *
    /// 90 = 270. Zero is NONE, so default(ImgRotation) means no rotation rather than an unknown
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ImgRotation")]
    public enum ImgRotation
    {
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_ROTATION_NONE", Value = 0)]
    IMG_ROTATION_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_ROTATION_CW_90", Value = 1)]
    IMG_ROTATION_CW_90 = 1,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_ROTATION_CW_180", Value = 2)]
    IMG_ROTATION_CW_180 = 2,
    [global::ProtoBuf.ProtoEnum(Name = @"IMG_ROTATION_CW_270", Value = 3)]
    IMG_ROTATION_CW_270 = 3
    }

    /// <summary>
    /// Only LOW and HIGH are defined besides the zero UNKNOWN.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VideoQuality")]
    public enum VideoQuality
    {
        [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_QUALITY_UNKNOWN", Value = 0)]
        VIDEO_QUALITY_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_QUALITY_LOW", Value = 1)]
        VIDEO_QUALITY_LOW = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_QUALITY_HIGH", Value = 2)]
        VIDEO_QUALITY_HIGH = 2
    }

    /// <summary>
    /// Nothing shown maps this to MediaCoding by arithmetic. IMG, VID and AUD are 1, 2 and 3, and
    /// the image, video and audio codings start at 256, 512 and 768, yet METADATA is 4 while the
    /// metadata coding is 1281, so convert between the two types explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MediaCategory")]
    public enum MediaCategory
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CATEGORY_UNKNOWN", Value = 0)]
        MEDIA_CATEGORY_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CATEGORY_IMG", Value = 1)]
        MEDIA_CATEGORY_IMG = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CATEGORY_VID", Value = 2)]
        MEDIA_CATEGORY_VID = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CATEGORY_AUD", Value = 3)]
        MEDIA_CATEGORY_AUD = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CATEGORY_METADATA", Value = 4)]
        MEDIA_CATEGORY_METADATA = 4
    }

    /// <summary>
    /// Codings fall into bands: image 256 to 260, video 512 to 516, audio 768 to 772, and a single
    /// metadata value at 1281, with 0 as UNKNOWN. For example, the check 512 &lt;= v &amp;&amp; v
    /// &lt;= 516 picks out all five video members, and any such range check must be widened when a
    /// member is added to a band.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MediaCoding")]
    public enum MediaCoding
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_UNKNOWN", Value = 0)]
        MEDIA_CODING_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_IMG_RAW", Value = 256)]
        MEDIA_CODING_IMG_RAW = 256,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_IMG_LOSSLESS", Value = 257)]
        MEDIA_CODING_IMG_LOSSLESS = 257,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_IMG_JP2K", Value = 258)]
        MEDIA_CODING_IMG_JP2K = 258,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_IMG_JPEG", Value = 259)]
        MEDIA_CODING_IMG_JPEG = 259,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_IMG_PNG", Value = 260)]
        MEDIA_CODING_IMG_PNG = 260,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_VID_MPEG4", Value = 512)]
        MEDIA_CODING_VID_MPEG4 = 512,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_VID_H264", Value = 513)]
        MEDIA_CODING_VID_H264 = 513,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_VID_VC1", Value = 514)]
        MEDIA_CODING_VID_VC1 = 514,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_VID_MOSAIC", Value = 515)]
        MEDIA_CODING_VID_MOSAIC = 515,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_VID_H265", Value = 516)]
        MEDIA_CODING_VID_H265 = 516,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_AUD_RAW", Value = 768)]
        MEDIA_CODING_AUD_RAW = 768,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_AUD_G711", Value = 769)]
        MEDIA_CODING_AUD_G711 = 769,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_AUD_G726", Value = 770)]
        MEDIA_CODING_AUD_G726 = 770,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_AUD_AAC", Value = 771)]
        MEDIA_CODING_AUD_AAC = 771,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_AUD_OPUS", Value = 772)]
        MEDIA_CODING_AUD_OPUS = 772,
        [global::ProtoBuf.ProtoEnum(Name = @"MEDIA_CODING_METADATA_ANNEX", Value = 1281)]
        MEDIA_CODING_METADATA_ANNEX = 1281
    }

    /// <summary>
    /// NONE is 0, so default(Authentication) means no integrity code rather than an unknown choice,
    /// and the other members follow contiguously from 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Authentication")]
    public enum Authentication
    {
        [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_NONE", Value = 0)]
        AUTHENTICATION_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_CRC32C", Value = 1)]
        AUTHENTICATION_CRC32C = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_VMAC64", Value = 2)]
        AUTHENTICATION_VMAC64 = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_VMAC128", Value = 3)]
        AUTHENTICATION_VMAC128 = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"AUTHENTICATION_MD4", Value = 4)]
        AUTHENTICATION_MD4 = 4
    }

    /// <summary>
    /// LOW, NORMAL and HIGH rise with the number (1, 2, 3), so comparing values orders them, but
    /// UNKNOWN at 0 sorts below LOW and must be excluded before any such comparison.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TemperatureState")]
    public enum TemperatureState
    {
        [global::ProtoBuf.ProtoEnum(Name = @"TEMPERATURE_STATE_UNKNOWN", Value = 0)]
        TEMPERATURE_STATE_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"TEMPERATURE_STATE_LOW", Value = 1)]
        TEMPERATURE_STATE_LOW = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"TEMPERATURE_STATE_NORMAL", Value = 2)]
        TEMPERATURE_STATE_NORMAL = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"TEMPERATURE_STATE_HIGH", Value = 3)]
        TEMPERATURE_STATE_HIGH = 3
    }

    /// <summary>
    /// 5 and 6 are skipped, so FACE is 7, and an array indexed by value needs 8 slots even though
    /// there are only 6 members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DetectionClass")]
    public enum DetectionClass
    {
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_UNKNOWN", Value = 0)]
        DETECTION_CLASS_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_PERSON", Value = 1)]
        DETECTION_CLASS_PERSON = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_VEHICLE", Value = 2)]
        DETECTION_CLASS_VEHICLE = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_SUSPICIOUS", Value = 3)]
        DETECTION_CLASS_SUSPICIOUS = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_BOAT", Value = 4)]
        DETECTION_CLASS_BOAT = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_CLASS_FACE", Value = 7)]
        DETECTION_CLASS_FACE = 7
    }

    /// <summary>
    /// HUMAN subclasses are 1000 to 1002 and VEHICLE subclasses 2000 to 2006, each band opening
    /// with its own UNKNOWN, so value / 1000 names the band, for example 2003 / 1000 = 2 for
    /// VEHICLE_CAR. VEHICLE_BOAT at 2004 is a different number from BOAT at 4 in DetectionClass,
    /// and nothing here links the two types.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DetectionSubclass")]
    public enum DetectionSubclass
    {
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_UNKNOWN", Value = 0)]
        DETECTION_SUBCLASS_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_HUMAN_UNKNOWN", Value = 1000)]
        DETECTION_SUBCLASS_HUMAN_UNKNOWN = 1000,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_HUMAN_BODY", Value = 1001)]
        DETECTION_SUBCLASS_HUMAN_BODY = 1001,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_HUMAN_FACE", Value = 1002)]
        DETECTION_SUBCLASS_HUMAN_FACE = 1002,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_UNKNOWN", Value = 2000)]
        DETECTION_SUBCLASS_VEHICLE_UNKNOWN = 2000,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_BICYCLE", Value = 2001)]
        DETECTION_SUBCLASS_VEHICLE_BICYCLE = 2001,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_MOTORCYCLE", Value = 2002)]
        DETECTION_SUBCLASS_VEHICLE_MOTORCYCLE = 2002,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_CAR", Value = 2003)]
        DETECTION_SUBCLASS_VEHICLE_CAR = 2003,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_BOAT", Value = 2004)]
        DETECTION_SUBCLASS_VEHICLE_BOAT = 2004,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_TRUCK", Value = 2005)]
        DETECTION_SUBCLASS_VEHICLE_TRUCK = 2005,
        [global::ProtoBuf.ProtoEnum(Name = @"DETECTION_SUBCLASS_VEHICLE_BUS", Value = 2006)]
        DETECTION_SUBCLASS_VEHICLE_BUS = 2006
    }

    /// <summary>
    /// Only MOVING and STOPPED are defined, and 0 is the unknown state and default(MotionState).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MotionState")]
    public enum MotionState
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MOTION_STATE_UNKNOWN", Value = 0)]
        MOTION_STATE_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MOTION_STATE_MOVING", Value = 1)]
        MOTION_STATE_MOVING = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MOTION_STATE_STOPPED", Value = 2)]
        MOTION_STATE_STOPPED = 2
    }

    /// <summary>
    /// NONE at 1 is distinct from UNKNOWN at 0, which is also default(RenderAnalyticsActivityType).
    /// ALL is 3, which equals NONE | MOTION numerically, but with no [Flags] attribute each value
    /// is one choice, so test it with ==.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RenderAnalyticsActivityType")]
    public enum RenderAnalyticsActivityType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN", Value = 0)]
        RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"RENDER_ANALYTICS_ACTIVITY_TYPE_NONE", Value = 1)]
        RENDER_ANALYTICS_ACTIVITY_TYPE_NONE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"RENDER_ANALYTICS_ACTIVITY_TYPE_MOTION", Value = 2)]
        RENDER_ANALYTICS_ACTIVITY_TYPE_MOTION = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"RENDER_ANALYTICS_ACTIVITY_TYPE_ALL", Value = 3)]
        RENDER_ANALYTICS_ACTIVITY_TYPE_ALL = 3
    }

}
