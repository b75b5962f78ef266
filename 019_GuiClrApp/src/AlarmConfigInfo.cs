/*
 * Protobuf shape of an alarm configuration read from the directory; member numbers 1, 3, 16 (0x10)
 * and 21 (0x15) must match the stored data.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GuiClr.App
{
    [ProtoContract]
    internal class AlarmConfigInfo
    {
        [ProtoMember(1)]
        public byte[] AlarmId { get; set; }

        [ProtoMember(0x10)]
        public IEnumerable<DeviceGid> AssociatedCameras { get; set; }

        [ProtoMember(0x15)]
        public IEnumerable<AlarmClientInfo> AssociatedClients { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }
    }
}
