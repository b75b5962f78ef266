/*
 * Protobuf contracts, serialized with protobuf-net, describe a map: a Map holds a list of
 * MapObject entries, and each entry carries an identifier, a label, geometry, size and colour,
 * plus per-kind sub-messages for devices, linked maps, saved views and doors. Optional scalar
 * fields use a nullable backing field, where null means "not set". A matching Specified property,
 * ShouldSerialize method and Reset method let the serializer omit unset fields and tell them apart
 * from zero or false. Property setters raise INotifyPropertyChanged so bound views can refresh.
 * Each class also keeps an extension object so unknown fields read from the wire survive a round
 * trip.
 */
using System;
using System.Collections.Generic;
using global::System.ComponentModel;
using System.Xml.Serialization;
using global::ProtoBuf;


namespace Pb.CmnSys.Maps
{
    /// <summary>
    /// A polygon is an ordered list of points sent as repeated field 1, so the order in which
    /// points are added is the order they are written and read back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapGeometryPolygon")]
    public class MapGeometryPolygon : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        /// <summary>
        /// The parameterless constructor lets protobuf-net and XmlSerializer create instances
        /// before filling in members.
        /// </summary>
        public MapGeometryPolygon() {}
        
        /// <summary>
        /// The list is created once and has no setter, so callers add or remove points on this same
        /// instance and deserialization fills it in place. Changes to the list's contents raise no
        /// PropertyChanged event.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.PointF> _points = new global::System.Collections.Generic.List<Pb.CmnSys.PointF>();
        [global::ProtoBuf.ProtoMember(1, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.PointF> points
        {
            // Returns the shared list itself, never a copy, so edits made through the returned
            // reference change what gets serialized.
            get { return _points; }
        }

        /// <summary>
        /// Subscribers hear about assignments through property setters only, not about changes
        /// inside contained lists or objects.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When nobody has subscribed, the call does nothing; otherwise it passes the member name
        /// exactly as the setter spelled it, so bindings must use those lowercase names.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// This holds wire fields that the contract does not declare, so they can be written back
        /// unchanged; it stays null until protobuf-net asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it meets an unknown field while
        /// reading, and the helper then creates and stores the extension in the field passed by
        /// reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A colour is four optional float channels, a, r, g and b, each one independently set or
    /// unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObjectColour")]
    public class MapObjectColour : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public MapObjectColour() {}
        
        /// <summary>
        /// A null value means the channel was never assigned or was read without this field, which
        /// is different from an explicit 0.
        /// </summary>
        private float? _a;
        /// <summary>
        /// FixedSize writes the float as a 4-byte fixed32 value; changing the field number or the
        /// format would break compatibility with data already stored.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"a", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float a
        {
            // An unset channel reads as 0, so callers who need to tell "absent" from "zero" must
            // check aSpecified.
            get { return _a ?? default; }
            // Any assignment, including 0, marks the channel as set and raises the change event.
            set { _a = value; OnPropertyChanged("a"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to a</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool aSpecified
        {
            get => _a != null;
            set 
            { 
                // The setter acts only when the requested state differs from the current one. For
                // example, with _a null, setting true stores a, which is 0 because nothing is set;
                // with _a holding 0.5, setting false clears it to null. Neither path raises
                // PropertyChanged.
                if(value == (_a==null)) 
                {
                    _a = value ? a : (float?)null; 
                }
            }
        }
        /// <summary>
        /// protobuf-net calls this to skip writing the field while it is unset, and calls Reseta to
        /// clear it, which goes through aSpecified.
        /// </summary>
        private bool ShouldSerializea() => aSpecified;
        private void Reseta() => aSpecified = false;

        /// <summary>
        /// Same nullable pattern as a: null means unset, and the getter falls back to 0.
        /// </summary>
        private float? _r;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float r
        {
            get { return _r ?? default; }
            set { _r = value; OnPropertyChanged("r"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to r</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rSpecified
        {
            get => _r != null;
            set 
            { 
                // Setting rSpecified to true on an unset channel stores 0; setting false drops any
                // stored value.
                if(value == (_r==null)) 
                {
                    _r = value ? r : (float?)null; 
                }
            }
        }
        private bool ShouldSerializer() => rSpecified;
        private void Resetr() => rSpecified = false;

        /// <summary>
        /// Green follows the same rules: it is written only when assigned, as a fixed32 float.
        /// </summary>
        private float? _g;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"g", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float g
        {
            get { return _g ?? default; }
            set { _g = value; OnPropertyChanged("g"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to g</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gSpecified
        {
            get => _g != null;
            set 
            { 
                if(value == (_g==null)) 
                {
                    _g = value ? g : (float?)null; 
                }
            }
        }
        private bool ShouldSerializeg() => gSpecified;
        private void Resetg() => gSpecified = false;

        /// <summary>
        /// Blue follows the same rules; reading an unset b gives 0.
        /// </summary>
        private float? _b;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"b", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float b
        {
            get { return _b ?? default; }
            set { _b = value; OnPropertyChanged("b"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to b</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bSpecified
        {
            get => _b != null;
            set 
            { 
                if(value == (_b==null)) 
                {
                    _b = value ? b : (float?)null; 
                }
            }
        }
        private bool ShouldSerializeb() => bSpecified;
        private void Resetb() => bSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// A map object combines common fields numbered 1 to 6 with kind-specific sub-messages numbered
    /// from 201 upward. All of these are independent nullable members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObject")]
    public class MapObject : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public MapObject() {}
        
        /// <summary>
        /// Reference-typed members have no Specified companion: a null value means absent, and
        /// DefaultValue(null) marks null as the default.
        /// </summary>
        private Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as an empty string, so nameSpecified is the only way to tell
            // "never set" from "set to empty".
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to name</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set 
            { 
                // Turning nameSpecified on when the name is null stores the empty string returned
                // by the getter, so the field is then written as an empty string.
                if(value == (_name==null)) 
                {
                    _name = value ? name : (string)null; 
                }
            }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// showLabel reads false when unset, and explicitly assigning false still marks it as
        /// specified so it is written.
        /// </summary>
        private bool? _showLabel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"showLabel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool showLabel
        {
            get { return _showLabel ?? default; }
            set { _showLabel = value; OnPropertyChanged("showLabel"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to showLabel</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool showLabelSpecified
        {
            get => _showLabel != null;
            set 
            { 
                if(value == (_showLabel==null)) 
                {
                    _showLabel = value ? showLabel : (bool?)null; 
                }
            }
        }
        private bool ShouldSerializeshowLabel() => showLabelSpecified;
        private void ResetshowLabel() => showLabelSpecified = false;

        /// <summary>
        /// The geometry is held by reference and is not copied on assignment, so later changes to
        /// the assigned object show up when this map object is serialized.
        /// </summary>
        private MapGeometry _geometry;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"geometry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapGeometry geometry
        {
            get { return _geometry; }
            set { _geometry = value; OnPropertyChanged("geometry"); }
        }

        /// <summary>
        /// The size enum is stored as nullable so that an unset value can be told apart from any
        /// enum member; TwosComplement writes it as a signed varint.
        /// </summary>
        private MapObjectSize? _size;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MapObjectSize size
        {
            // Unset reads as MAP_OBJECT_SIZE_UNDEFINED, the same value a caller would see if that
            // member were stored explicitly, except that sizeSpecified then reports false.
            get { return _size ?? MapObjectSize.MAP_OBJECT_SIZE_UNDEFINED; }
            set { _size = value; OnPropertyChanged("size"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to size</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sizeSpecified
        {
            get => _size != null;
            set 
            { 
                if(value == (_size==null)) 
                {
                    // Turning sizeSpecified on for an unset field stores
                    // MAP_OBJECT_SIZE_UNDEFINED, taken from the getter's fallback.
                    _size = value ? size : (MapObjectSize?)null; 
                }
            }
        }
        private bool ShouldSerializesize() => sizeSpecified;
        private void Resetsize() => sizeSpecified = false;

        /// <summary>
        /// The colour is a nested message; when it is null nothing is written, and inside it each
        /// channel keeps its own specified state.
        /// </summary>
        private MapObjectColour _colour;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapObjectColour colour
        {
            get { return _colour; }
            set { _colour = value; OnPropertyChanged("colour"); }
        }

        private MapObjectDevice _mapObjectDevice;
        /// <summary>
        /// The kind-specific payloads use field numbers 201, 203, 204 and 205, far from the common
        /// fields. These tags are part of the wire format and must not be reused.
        /// </summary>
        [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"mapObjectDevice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapObjectDevice mapObjectDevice
        {
            get { return _mapObjectDevice; }
            set { _mapObjectDevice = value; OnPropertyChanged("mapObjectDevice"); }
        }

        /// <summary>
        /// MapObjectMap has no declared fields, but assigning an instance still produces an empty
        /// sub-message, which a reader can tell apart from null.
        /// </summary>
        private MapObjectMap _mapObjectMap;
        [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"mapObjectMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapObjectMap mapObjectMap
        {
            get { return _mapObjectMap; }
            set { _mapObjectMap = value; OnPropertyChanged("mapObjectMap"); }
        }

        private MapObjectSavedView _mapObjectSavedView;
        [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"mapObjectSavedView", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapObjectSavedView mapObjectSavedView
        {
            get { return _mapObjectSavedView; }
            set { _mapObjectSavedView = value; OnPropertyChanged("mapObjectSavedView"); }
        }

        /// <summary>
        /// Like the map and saved-view payloads, the door payload carries no declared fields; its
        /// presence is what the wire records.
        /// </summary>
        private MapObjectDoor _mapObjectDoor;
        [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"mapObjectDoor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapObjectDoor mapObjectDoor
        {
            get { return _mapObjectDoor; }
            set { _mapObjectDoor = value; OnPropertyChanged("mapObjectDoor"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// The device payload describes an optional view cone, with a visibility flag, angle, length
    /// and width as fixed32 floats, plus a region rectangle and a device type enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObjectDevice")]
    public class MapObjectDevice : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public MapObjectDevice() {}
        
        private bool? _showViewCone;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showViewCone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool showViewCone
        {
            // An unset showViewCone reads false; check showViewConeSpecified to learn whether the
            // sender included it.
            get { return _showViewCone ?? default; }
            set { _showViewCone = value; OnPropertyChanged("showViewCone"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to showViewCone</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool showViewConeSpecified
        {
            get => _showViewCone != null;
            set 
            { 
                if(value == (_showViewCone==null)) 
                {
                    _showViewCone = value ? showViewCone : (bool?)null; 
                }
            }
        }
        private bool ShouldSerializeshowViewCone() => showViewConeSpecified;
        private void ResetshowViewCone() => showViewConeSpecified = false;

        /// <summary>
        /// The view angle is stored as a nullable float, so 0 can be sent explicitly and is
        /// distinct from unset; units are not fixed by this code.
        /// </summary>
        private float? _viewAngle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"viewAngle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float viewAngle
        {
            get { return _viewAngle ?? default; }
            set { _viewAngle = value; OnPropertyChanged("viewAngle"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to viewAngle</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewAngleSpecified
        {
            get => _viewAngle != null;
            set 
            { 
                if(value == (_viewAngle==null)) 
                {
                    // Turning viewAngleSpecified on while unset stores 0; turning it off discards
                    // the value without raising PropertyChanged.
                    _viewAngle = value ? viewAngle : (float?)null; 
                }
            }
        }
        private bool ShouldSerializeviewAngle() => viewAngleSpecified;
        private void ResetviewAngle() => viewAngleSpecified = false;

        /// <summary>
        /// The view length follows the same pattern: it reads 0 when unset and is written only
        /// after an assignment or after viewLengthSpecified is set to true.
        /// </summary>
        private float? _viewLength;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"viewLength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float viewLength
        {
            get { return _viewLength ?? default; }
            set { _viewLength = value; OnPropertyChanged("viewLength"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to viewLength</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewLengthSpecified
        {
            get => _viewLength != null;
            set 
            { 
                if(value == (_viewLength==null)) 
                {
                    _viewLength = value ? viewLength : (float?)null; 
                }
            }
        }
        private bool ShouldSerializeviewLength() => viewLengthSpecified;
        private void ResetviewLength() => viewLengthSpecified = false;

        /// <summary>
        /// The view width follows the same pattern as the length and angle fields.
        /// </summary>
        private float? _viewWidth;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"viewWidth", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float viewWidth
        {
            get { return _viewWidth ?? default; }
            set { _viewWidth = value; OnPropertyChanged("viewWidth"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to viewWidth</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewWidthSpecified
        {
            get => _viewWidth != null;
            set 
            { 
                if(value == (_viewWidth==null)) 
                {
                    _viewWidth = value ? viewWidth : (float?)null; 
                }
            }
        }
        private bool ShouldSerializeviewWidth() => viewWidthSpecified;
        private void ResetviewWidth() => viewWidthSpecified = false;

        /// <summary>
        /// The region of interest is a reference-typed RectF with no Specified companion; null
        /// means it is not sent.
        /// </summary>
        private RectF _roi;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RectF roi
        {
            get { return _roi; }
            set { _roi = value; OnPropertyChanged("roi"); }
        }

        /// <summary>
        /// The device type enum falls back to MAP_OBJECT_DEVICE_TYPE_UNDEFINED when unset and is
        /// written as a signed varint only when specified.
        /// </summary>
        private MapObjectDeviceType? _deviceType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MapObjectDeviceType deviceType
        {
            get { return _deviceType ?? MapObjectDeviceType.MAP_OBJECT_DEVICE_TYPE_UNDEFINED; }
            set { _deviceType = value; OnPropertyChanged("deviceType"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to deviceType</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deviceTypeSpecified
        {
            get => _deviceType != null;
            set 
            { 
                if(value == (_deviceType==null)) 
                {
                    // Turning deviceTypeSpecified on for an unset field stores
                    // MAP_OBJECT_DEVICE_TYPE_UNDEFINED.
                    _deviceType = value ? deviceType : (MapObjectDeviceType?)null; 
                }
            }
        }
        private bool ShouldSerializedeviceType() => deviceTypeSpecified;
        private void ResetdeviceType() => deviceTypeSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unknown fields from newer senders are kept here, so a device payload can be read and
        /// rewritten without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// With no declared members, instances only carry the change event and any unknown wire fields
    /// held in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObjectMap")]
    public class MapObjectMap : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public MapObjectMap() {}
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Saved-view payloads are empty contracts too, so their content on the wire lives only in the
    /// extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObjectSavedView")]
    public class MapObjectSavedView : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public MapObjectSavedView() {}
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Door payloads are empty contracts in the same way; a non-null instance on a MapObject is
    /// itself the information sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapObjectDoor")]
    public class MapObjectDoor : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public MapObjectDoor() {}    
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// The map is the top-level message: an identifier, a name, an image identifier as raw bytes,
    /// and the list of objects placed on it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Map")]
    public class Map : global::ProtoBuf.IExtensible , INotifyPropertyChanged
    {
        public Map() {}
        
        /// <summary>
        /// A null gid is simply not written; there is no Specified property for it.
        /// </summary>
        private Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as an empty string, so nameSpecified tells "missing" apart from
            // "empty".
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to name</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set 
            { 
                if(value == (_name==null)) 
                {
                    _name = value ? name : (string)null; 
                }
            }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// The bytes are held by reference; the getter and setter do not copy the array, so
        /// changing it after assignment changes what is later written.
        /// </summary>
        private byte[] _imageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] imageId
        {
            // The fallback is null, so the getter returns the stored array or null, and callers
            // must handle null.
            get { return _imageId ?? null; }
            set { _imageId = value; OnPropertyChanged("imageId"); }
        }
        /// <summary>Gets or sets whether a value has been assigned to imageId</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool imageIdSpecified
        {
            get => _imageId != null;
            set 
            { 
                if(value == (_imageId==null)) 
                {
                    // Unlike the value-typed fields, turning imageIdSpecified on while unset keeps
                    // it unset: imageId returns null, so _imageId is assigned null again. Turning
                    // it off clears the stored array.
                    _imageId = value ? imageId : (byte[])null; 
                }
            }
        }
        private bool ShouldSerializeimageId() => imageIdSpecified;
        private void ResetimageId() => imageIdSpecified = false;

        /// <summary>
        /// Map objects are repeated field 4, filled in place on the read-only list during
        /// deserialization; adding or removing objects raises no PropertyChanged.
        /// </summary>
        private readonly List<MapObject> _mapObjects = new List<MapObject>();
        [global::ProtoBuf.ProtoMember(4, Name=@"mapObjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapObject> mapObjects { get { return _mapObjects; } }
       
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Unknown top-level fields are kept here so that rewriting a map preserves data this
        /// contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
