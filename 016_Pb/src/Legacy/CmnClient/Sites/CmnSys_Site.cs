/*
 * Describes a site as a tree of objects for protobuf-net. Site holds the top-level SiteObject
 * list. Each SiteObject carries a type, a name and up to five payload references. The group
 * payload holds its own list of SiteObject plus an id, so groups can nest inside groups. The
 * device payload wraps a DeviceAddress, and the map, view and web-link payloads each carry a
 * single Uuid id. Property setters raise PropertyChanged, and every class keeps unknown wire
 * fields in its extension object so they round-trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnClient.Sites
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObject")]
    public class SiteObject : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null until assigned or read from field 1. The getter then falls back to
        /// SITE_OBJECT_GROUP, so an object read without field 1 reports itself as a group.
        /// </summary>
        private SiteObjectType? _site_object_type;
        private string _name;
        private SiteObjectGroup _site_object_group;
        private SiteObjectDevice _site_object_device;
        private SiteObjectMap _site_object_map;
        private SiteObjectView _site_object_view;
        private SiteObjectWebLink _site_object_web_link;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The enum is written as a varint of its underlying integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "site_object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SiteObjectType site_object_type
        {
            get => _site_object_type ?? SiteObjectType.SITE_OBJECT_GROUP;
            set { _site_object_type = value; this.OnPropertyChanged("site_object_type"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool site_object_typeSpecified
        {
            get => _site_object_type != null;
            set
            {
                // Example: with _site_object_type null, setting site_object_typeSpecified to true
                // stores SITE_OBJECT_GROUP, which is then serialized. Setting it to false
                // afterwards clears it to null again. A request that matches the current state
                // changes nothing, and neither path raises PropertyChanged.
                if (value == (_site_object_type == null))
                    _site_object_type = value
                        ? this.site_object_type
                        : (SiteObjectType?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls these by name to decide whether to write field 1 and to clear it.
        /// </summary>
        private bool ShouldSerializesite_object_type() => this.site_object_typeSpecified;
        private void Resetsite_object_type() => this.site_object_typeSpecified = false;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as the empty string, so this getter can't tell unset from empty;
            // nameSpecified can.
            get => _name ?? "";
            // Assigning null clears the field, so nameSpecified turns false, and the event still
            // fires. Assigning an empty string marks the field as set, so it is written.
            set { _name = value; this.OnPropertyChanged("name"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set
            {
                // Turning this on for an unset name stores the empty string the getter reports.
                // Turning it off drops the stored text.
                if (value == (_name == null))
                    _name = value
                        ? this.name
                        : null;
            }
        }
        private bool ShouldSerializename() => this.nameSpecified;
        private void Resetname() => this.nameSpecified = false;
        
        /// <summary>
        /// Fields 100 to 104 hold the payloads. The class doesn't check them against
        /// site_object_type, and each non-null one is serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = "site_object_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteObjectGroup site_object_group
        {
            get => _site_object_group;
            set { _site_object_group = value; this.OnPropertyChanged("site_object_group"); }
        }
        
        /// <summary>
        /// The device payload is reached only through this reference. When it is null, the device
        /// address is absent from the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = "site_object_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteObjectDevice site_object_device
        {
            get => _site_object_device;
            set { _site_object_device = value; this.OnPropertyChanged("site_object_device"); }
        }
        
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = "site_object_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteObjectMap site_object_map
        {
            get => _site_object_map;
            set { _site_object_map = value; this.OnPropertyChanged("site_object_map"); }
        }
        
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = "site_object_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteObjectView site_object_view
        {
            get => _site_object_view;
            set { _site_object_view = value; this.OnPropertyChanged("site_object_view"); }
        }
        
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = "site_object_web_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteObjectWebLink site_object_web_link
        {
            get => _site_object_web_link;
            set { _site_object_web_link = value; this.OnPropertyChanged("site_object_web_link"); }
        }

        /// <summary>
        /// Raised only by the scalar and payload setters above. Changes inside a payload object are
        /// reported by that object, not here.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// protobuf-net reads and writes unknown fields through this. With createIfMissing false
        /// the result may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A group node: its site_objects list is what lets the tree recurse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObjectGroup")]
    public class SiteObjectGroup : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null unless assigned or read from field 2. Field 2 is skipped on write while null.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _id;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The list is readonly and created with the object, so it is never null. protobuf-net
        /// fills it by adding items, and deserializing into an existing instance appends to what is
        /// already there. Adding or removing items raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SiteObject> _site_objects = new global::System.Collections.Generic.List<SiteObject>();
        /// <summary>
        /// Every entry is a full SiteObject, which may itself carry another group, so the tree can
        /// be as deep as the data makes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "site_objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SiteObject> site_objects => _site_objects;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get => _id;
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Payload for a device entry: the device is identified only through the nested DeviceAddress.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObjectDevice")]
    public class SiteObjectDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The whole address is held as one reference. Replacing it fires PropertyChanged, but
        /// editing its fields in place does not.
        /// </summary>
        private Pb.Legacy.CmnSys.DeviceAddress _device;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// A null device isn't written, so a reader sees an unset field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.CmnSys.DeviceAddress device
        {
            get => _device;
            set { _device = value; this.OnPropertyChanged("device"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Payload for a map entry, identified only by its id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObjectMap")]
    public class SiteObjectMap : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Legacy.Eagle.Uuid _id;

        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The id is field 1 here. In SiteObjectGroup the same name is field 2, because that class
        /// uses field 1 for its list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get => _id;
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Payload for a view entry. Its shape matches SiteObjectMap, so only the field number in
    /// SiteObject (103 versus 102) tells a view from a map on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObjectView")]
    public class SiteObjectView : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Legacy.Eagle.Uuid _id;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get => _id;
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Payload for a web-link entry, carried at field 104 of SiteObject, with the same single-id
    /// shape.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SiteObjectWebLink")]
    public class SiteObjectWebLink : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Legacy.Eagle.Uuid _id;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Null leaves field 1 out. Readers then see a web-link payload with no id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get => _id;
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The root of the tree: it holds only the top-level objects, and anything deeper hangs off
    /// group payloads.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Site")]
    public class Site : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Same rules as SiteObjectGroup's list: never null, filled by appending, with no change
        /// events.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SiteObject> _site_objects = new global::System.Collections.Generic.List<SiteObject>();
        [global::ProtoBuf.ProtoMember(1, Name = "site_objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SiteObject> site_objects => _site_objects;

        /// <summary>
        /// Nothing in Site calls OnPropertyChanged, because its only member is the readonly list.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
