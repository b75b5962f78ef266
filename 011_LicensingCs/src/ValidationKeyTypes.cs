using ProtoBuf;

namespace LicensingCs
{

    [ProtoContract]
    public enum ValidationKeyTypes
    {
        ValidationTypeActivation = 0,
        ValidationTypeDeactivation = 1,
        ValidationTypeDemo = 2,
        /// <summary>
        /// Value 3 is skipped, so the numbering is not contiguous; new types must not assume the
        /// next free number.
        /// </summary>
        ValidationTypeReactivation = 4,
    }
}
