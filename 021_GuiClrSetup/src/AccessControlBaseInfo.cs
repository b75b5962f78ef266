using ProtoBuf;

namespace GuiClr.Setup
{
    //---------------------------------------------------------------------

    public enum AccessControlType
    {
        /// <summary>
        /// Unknown is the first member, so it has the value zero and is what an unset or missing
        /// Type field becomes.
        /// </summary>
        Unknown,
        Galrarel,
    }

    //---------------------------------------------------------------------
    [ProtoContract]
    public class AccessControlBaseInfo : Extensible
    {
        [ProtoMember(1)] public AccessControlType Type { get; set; }

        /// <summary>
        /// Kept as raw bytes; nothing here checks its length or content, and null means no entry is
        /// referenced.
        /// </summary>
        [ProtoMember(2)] public byte[] ConnectionInfoId { get; set; }

    }

    //---------------------------------------------------------------------


}
