/*
 * Protobuf container whose single field, tag 1, holds a sequence of MetadataDeletionSetting
 * values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GuiClr.Setup
{
	[ProtoContract]
    public class MetadataDeletionSettings
    {
        [ProtoMember(1)]
        public IEnumerable<MetadataDeletionSetting> Settings
        {
            get;set;
        }
    }
}
