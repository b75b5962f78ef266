/*
 * Protobuf data contract holding an event type, a retention day count, a database type and an
 * enabled flag, with equality decided by all four values.
 */
using System;
using ProtoBuf;

namespace GuiClr.Setup
{
	[ProtoContract]
    public class MetadataDeletionSetting
    {
        [ProtoMember(1)]
        public Int32 EventType
        {
            get;set;
        }
        
        [ProtoMember(2)]
        public UInt64 RetentionDays
        {
			get; set;
        }

        [ProtoMember(3)]
        public UInt64 DbType
        {
            get; set;
        }

        [ProtoMember(4)]
        public bool Enabled
        {
            get; set;
        }
        

        public override bool Equals(Object obj)
        {
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance, even with equal fields.
            if (obj == null || ! this.GetType().Equals(obj.GetType()))
                return false;

            MetadataDeletionSetting other = (MetadataDeletionSetting)obj;
            return this.EventType == other.EventType  && this.RetentionDays == other.RetentionDays && this.DbType == other.DbType && this.Enabled == other.Enabled;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


    }
}
