/*
 * Describes one analytics feature with three optional fields (1 to 3): its kind (Type), how its
 * slots are allocated (SlotAllocationMethod), and whether overcapacity is allowed. Both enums are
 * nested in the class, and the binary encoding carries only their numbers. When a field is unset,
 * the getters fall back to the zero member, TYPE_UNKNOWN or METHOD_UNKNOWN, or to false. Each
 * field has a nullable backing store and a Specified flag, so an explicit UNKNOWN or false can
 * still be told apart from an absent field and serialized on its own.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace Pb.CmnSys.AnalyticsFeatures
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnalyticsFeatureInfo")]
    public partial class AnalyticsFeatureInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public AnalyticsFeatureInfo() {}
        
        /// <summary>
        /// Stored as Type?, so an unset field stays null, and the getter maps that null to
        /// TYPE_UNKNOWN.
        /// </summary>
        private Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.Type? _type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a varint, so TYPE_LICENSE_PLATE goes
        /// out as 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.Type type
        {
            get { return _type ?? Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.Type.TYPE_UNKNOWN; }
            set { _type = value; OnPropertyChanged("type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Setting the flag true on an unset type stores TYPE_UNKNOWN (0) explicitly. Setting
            // it false on a set type clears it. Any other call is a no-op.
            set { if (value == (_type == null)) _type = value ? this.type : (Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.Type?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        private Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.SlotAllocationMethod? _slot_allocation_method;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot_allocation_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.SlotAllocationMethod slot_allocation_method
        {
            // An unset method reads as METHOD_UNKNOWN, the same value an explicit 0 gives, so
            // slot_allocation_methodSpecified is needed to tell them apart.
            get { return _slot_allocation_method ?? Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.SlotAllocationMethod.METHOD_UNKNOWN; }
            set { _slot_allocation_method = value; OnPropertyChanged("slot_allocation_method"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool slot_allocation_methodSpecified
        {
            get { return _slot_allocation_method != null; }
            set { if (value == (_slot_allocation_method == null)) _slot_allocation_method = value ? this.slot_allocation_method : (Pb.CmnSys.AnalyticsFeatures.AnalyticsFeatureInfo.SlotAllocationMethod?)null; }
        }
        private bool ShouldSerializeslot_allocation_method() { return slot_allocation_methodSpecified; }
        private void Resetslot_allocation_method() { slot_allocation_methodSpecified = false; }
        
        /// <summary>
        /// Reads as false when unset, and overcapacity_allowedSpecified separates an explicit false
        /// from a missing value.
        /// </summary>
        private bool? _overcapacity_allowed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"overcapacity_allowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool overcapacity_allowed
        {
            get { return _overcapacity_allowed ?? default(bool); }
            set { _overcapacity_allowed = value; OnPropertyChanged("overcapacity_allowed"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool overcapacity_allowedSpecified
        {
            get { return _overcapacity_allowed != null; }
            set { if (value == (_overcapacity_allowed == null)) _overcapacity_allowed = value ? this.overcapacity_allowed : (bool?)null; }
        }
        private bool ShouldSerializeovercapacity_allowed() { return overcapacity_allowedSpecified; }
        private void Resetovercapacity_allowed() { overcapacity_allowedSpecified = false; }
  
        /// <summary>
        /// The numbers here are what is read and written, so changing one changes how stored or
        /// sent messages decode.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"SlotAllocationMethod")]
        public enum SlotAllocationMethod
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"METHOD_UNKNOWN", Value=0)]
            METHOD_UNKNOWN = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"METHOD_ROOT", Value=1)]
            METHOD_ROOT = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"METHOD_ENTITY", Value=2)]
            METHOD_ENTITY = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"METHOD_STREAM", Value=3)]
            METHOD_STREAM = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"METHOD_CUSTOM", Value=4)]
            METHOD_CUSTOM = 4
        }
    
        /// <summary>
        /// Inside this class the bare name Type means this enum, not System.Type.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            /// <summary>
            /// Returned by type both when the field is unset and when it was set to 0.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_UNKNOWN", Value=0)]
            TYPE_UNKNOWN = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_DETECTION", Value=1)]
            TYPE_DETECTION = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_APPEARANCE_SEARCH", Value=2)]
            TYPE_APPEARANCE_SEARCH = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FACE_MATCHING", Value=3)]
            TYPE_FACE_MATCHING = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FACE_MASK_DETECTION", Value=4)]
            TYPE_FACE_MASK_DETECTION = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_LICENSE_PLATE", Value=5)]
            TYPE_LICENSE_PLATE = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_CLOUD_APPEARANCE_SEARCH", Value=6)]
            TYPE_CLOUD_APPEARANCE_SEARCH = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"TYPE_CLOUD_WEAPON_DETECTION", Value=7)]
            TYPE_CLOUD_WEAPON_DETECTION = 7
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Only the three property setters raise this. The Specified and Reset members change the
        /// backing fields silently.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }


}

#pragma warning restore CS1591, CS0612, CS3021
