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
        // The older access control page's (021) record that holds only the connection to the
        // (Galrarel) access control manager.
        ConnectionOnly = Galrarel,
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
