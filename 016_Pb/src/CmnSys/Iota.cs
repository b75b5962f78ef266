/*
 * Defines protobuf-net message contracts for a tagged value. Iota carries a type code plus
 * optional payload messages, and each payload is a small wrapper around one value or one list: a
 * number, text, byte array, LocalizedString, or a resource path string. Scalar wrappers keep a
 * nullable backing field so that an unset value and a default value stay distinct: the getter
 * returns a default, the Specified flag reports presence, and the ShouldSerialize method leaves
 * absent fields off the wire. List wrappers create their list in the constructor and let only the
 * class replace it. Classes with setters raise PropertyChanged from them, and every class keeps
 * unknown wire fields in a lazily created extension store so they survive being read and written
 * again.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Collections;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys
{
    /// <summary>
    /// Message with one optional signed 64-bit field at number 1, using the nullable presence
    /// pattern that the other scalar wrappers repeat.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaS64")]
    public class IotaS64 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was never set; presence depends on this field alone, so val can read
        /// 0 while valSpecified is true.
        /// </summary>
        private long? _val;
        /// <summary>
        /// TwosComplement writes a plain varint of the 64-bit two's complement value, not zigzag: 5
        /// takes one byte, but -1 takes ten because all high bits are set. The field number and the
        /// format are part of the wire contract and must match the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long val
        {
            // An absent value reads as 0, the same as an explicit 0, so check valSpecified to tell
            // them apart.
            get { return _val ?? default(long); }
            // Any assignment, including 0 or the value already held, makes the field present and
            // raises PropertyChanged, even when nothing changed.
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            // Presence turns true on the first assignment to val and stays true until valSpecified
            // is set false, since the setter cannot store null.
            get { return _val != null; }
            // Acts only when the requested state differs from the current one. Turning it on from
            // null stores this.val, which is then 0, and turning it off drops the value. Example:
            // with val 7, setting false makes val read 0 and valSpecified false, and setting true
            // again gives 0, not 7. No PropertyChanged is raised here.
            set { if (value == (_val == null)) _val = value ? this.val : (long?)null; }
        }
        /// <summary>
        /// protobuf-net looks for a ShouldSerialize method named after the member, so an unset
        /// value is left off the wire while an explicit 0 is still written.
        /// </summary>
        private bool ShouldSerializeval() => valSpecified;
        /// <summary>
        /// Reset followed by the member name is the ComponentModel pattern for restoring a default;
        /// here it clears presence rather than storing 0.
        /// </summary>
        private void Resetval() => valSpecified = false;
        /// <summary>
        /// Holds wire fields this contract does not know; it stays null until protobuf-net asks for
        /// it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Passes the property name as a string, so renaming a property means updating this string
        /// too, or listeners will match the wrong name. Does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit implementation keeps the extension hook off the public surface; protobuf-net
        /// reaches it through the IExtensible interface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The helper creates the store only when asked and writes it back through the ref, so
            // later calls on this instance share one store.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated signed 64-bit values at field 1. An empty list writes nothing, so an empty array
    /// and an absent one look the same on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaS64Array")]
    public class IotaS64Array : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Without IsPacked each element gets its own tag and uses the same non-zigzag varint as
        /// IotaS64. For example, 1, 2 and -1 take 2, 2 and 11 bytes, 15 in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> val { get; private set; }
        /// <summary>
        /// Creating the list here means val is never null after construction, so callers can add
        /// without a null check.
        /// </summary>
        public IotaS64Array() { this.val = new List<long>(); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Edits to the list raise no event, since List&lt;T&gt; has no change notification of its
        /// own.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Optional single-precision value at field 1, with the same presence rules as IotaS64.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaFloat")]
    public class IotaFloat : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null marks absence; NaN is a stored value and counts as present.
        /// </summary>
        private float? _val;
        /// <summary>
        /// FixedSize writes the float as four little-endian bytes after a one-byte tag, so every
        /// present value costs five bytes whatever its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float val
        {
            // An absent value reads as 0f.
            get { return _val ?? default(float); }
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            // Turning presence on from null stores 0f, and turning it off discards the value; a
            // request that matches the current state is ignored.
            set { if (value == (_val == null)) _val = value ? this.val : (float?)null; }
        }
        /// <summary>
        /// Keeps an unset float off the wire, while an explicit 0f is still written as five bytes.
        /// </summary>
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated float values at field 1; the list starts empty and is only changed in place.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaFloatArray")]
    public class IotaFloatArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Each element is written unpacked as a tag byte plus four data bytes, so 3 floats take 15
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<float> val { get; private set; }
        /// <summary>
        /// Guarantees a non-null list for callers from the moment of construction.
        /// </summary>
        public IotaFloatArray() { this.val = new List<float>(); }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Optional double at field 1 with the same nullable presence pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaDouble")]
    public class IotaDouble : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent, and reading then yields 0.0.
        /// </summary>
        private double? _val;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double val
        {
            get { return _val ?? default(double); }
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            // Enabling presence from null stores 0.0, and disabling it drops the value; setting
            // the state it already has does nothing.
            set { if (value == (_val == null)) _val = value ? this.val : (double?)null; }
        }
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated doubles at field 1, held in a list owned by the instance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaDoubleArray")]
    public class IotaDoubleArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<double> val { get; private set; }
        /// <summary>
        /// Starts empty, so an instance nobody fills writes no bytes for field 1.
        /// </summary>
        public IotaDoubleArray() { this.val = new List<double>(); }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Optional text at field 1, where null is the absent state.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaString")]
    public class IotaString : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Null means absent; an empty string is a present value and is written as a zero-length
        /// field.
        /// </summary>
        private string _val;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string val
        {
            // Reads return an empty string when absent, so absent and empty look alike here; use
            // valSpecified to tell them apart.
            get { return _val ?? ""; }
            // Assigning null makes the field absent again. The numeric wrappers cannot do this,
            // because their setters take a non-nullable value.
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            // Turning presence on from null stores an empty string through the getter, so the
            // field is then written with length 0.
            set { if (value == (_val == null)) _val = value ? this.val : (string)null; }
        }
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated text at field 1, with each string written as its own length-prefixed entry in list
    /// order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaStringArray")]
    public class IotaStringArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Strings go on the wire UTF-8 encoded after a length prefix, as protobuf defines for
        /// string fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> val { get; private set; }
        /// <summary>
        /// The list starts empty and non-null, so callers can add without a null check.
        /// </summary>
        public IotaStringArray() { this.val = new List<string>(); }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Optional byte array at field 1, with presence tied to whether the array reference is null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaBytes")]
    public class IotaBytes : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null is absent; a zero-length array is present and is written with length 0.
        /// </summary>
        private byte[] _val;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] val
        {
            // Unlike the other scalar wrappers, the getter returns null when absent, so callers
            // must check before reading elements.
            get => _val;
            // Stores the caller's array reference itself, so later changes to that array show up
            // in what gets written. Assigning null clears presence.
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            set { if (value == (_val == null)) _val = value ? this.val : (byte[])null; }
        }
        /// <summary>
        /// Only a null reference keeps the field off the wire; any array, even an empty one, is
        /// written.
        /// </summary>
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated byte arrays at field 1, held in a list the instance owns.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaBytesArray")]
    public class IotaBytesArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Each array is written as its own length-prefixed entry, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> val { get; private set; }
        /// <summary>
        /// The list starts empty, so an unfilled instance writes nothing for field 1.
        /// </summary>
        public IotaBytesArray() { this.val = new List<byte[]>(); }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one LocalizedString message at field 1 with no Specified flag; presence is simply
    /// whether val is null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaLocalizedString")]
    public class IotaLocalizedString : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private LocalizedString _val;
        /// <summary>
        /// DefaultValue(null) marks null as the default, and a null nested message is not written,
        /// so an instance with no value encodes to zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public LocalizedString val
        {
            get => _val;
            // Stores the reference as given and raises PropertyChanged; later edits inside the
            // LocalizedString raise nothing here.
            set { _val = value; OnPropertyChanged("val"); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeated LocalizedString messages at field 1, each written as a length-prefixed nested
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaLocalizedStringArray")]
    public class IotaLocalizedStringArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LocalizedString> val { get; private set; }
        /// <summary>
        /// The list is created empty here so it is never null for callers.
        /// </summary>
        public IotaLocalizedStringArray() { this.val = new List<LocalizedString>(); }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message with one optional string, resource_path, at field 1; it carries only that string and
    /// no byte content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IotaBlob")]
    public class IotaBlob : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent, and the getter then returns an empty string.
        /// </summary>
        private string _resource_path;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"resource_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string resource_path
        {
            get { return _resource_path ?? ""; }
            // Assigning null clears presence; any other value, including an empty string, makes it
            // present.
            set { _resource_path = value; OnPropertyChanged("resource_path"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resource_pathSpecified
        {
            get { return _resource_path != null; }
            // Enabling presence from null stores an empty string, and disabling it discards the
            // stored path.
            set { if (value == (_resource_path == null)) _resource_path = value ? this.resource_path : (string)null; }
        }
        /// <summary>
        /// Leaves an unset path off the wire, while an empty one set on purpose is still written.
        /// </summary>
        private bool ShouldSerializeresource_path() => resource_pathSpecified;
        private void Resetresource_path() => resource_pathSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Top-level value: a type code at field 1 plus twenty-two optional payload messages at fields
    /// 201 through 222.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Iota")]
    public class Iota : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means type was never set.
        /// </summary>
        private IotaType? _type;
        /// <summary>
        /// The enum is written as its numeric value in a varint. Payload numbers start at 201, so
        /// they never collide with field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IotaType type
        {
            // An absent type reads as IOTA_TYPE_UNKNOWN, so an unset type and an explicit unknown
            // look the same unless typeSpecified is checked.
            get { return _type ?? IotaType.IOTA_TYPE_UNKNOWN; }
            // Assigning any value, even IOTA_TYPE_UNKNOWN, makes type present so that it is
            // written.
            set { _type = value; OnPropertyChanged("type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Turning presence on from null stores IOTA_TYPE_UNKNOWN through the getter; turning
            // it off drops the stored type.
            set { if (value == (_type == null)) _type = value ? this.type : (IotaType?)null; }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;
        /// <summary>
        /// Payload fields are independent nullable references. Nothing in this class links type to
        /// which payload is set, and each non-null payload is written, so two set at once both go
        /// on the wire.
        /// </summary>
        private IotaExtended _iota_extended;
        /// <summary>
        /// Numbers 201 to 222 are each payload's wire identity; changing one breaks reading of data
        /// written before. DefaultValue(null) marks null as the default, so absent payloads are
        /// skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(201, IsRequired = false, Name = @"iota_extended", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaExtended iota_extended
        {
            get => _iota_extended;
            // Setters store the given object as is and raise PropertyChanged with the member name;
            // later edits inside that object raise nothing on Iota.
            set { _iota_extended = value; OnPropertyChanged("iota_extended"); }
        }
        private IotaBool _iota_bool;
        [global::ProtoBuf.ProtoMemberAttribute(202, IsRequired = false, Name = @"iota_bool", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaBool iota_bool
        {
            get => _iota_bool;
            set { _iota_bool = value; OnPropertyChanged("iota_bool"); }
        }
        private IotaBoolArray _iota_bool_array;
        [global::ProtoBuf.ProtoMemberAttribute(203, IsRequired = false, Name = @"iota_bool_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaBoolArray iota_bool_array
        {
            get => _iota_bool_array;
            set { _iota_bool_array = value; OnPropertyChanged("iota_bool_array"); }
        }
        private IotaU32 _iota_u32;
        [global::ProtoBuf.ProtoMemberAttribute(204, IsRequired = false, Name = @"iota_u32", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaU32 iota_u32
        {
            get => _iota_u32;
            set { _iota_u32 = value; OnPropertyChanged("iota_u32"); }
        }
        private IotaU32Array _iota_u32_array;
        [global::ProtoBuf.ProtoMemberAttribute(205, IsRequired = false, Name = @"iota_u32_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaU32Array iota_u32_array
        {
            get => _iota_u32_array;
            set { _iota_u32_array = value; OnPropertyChanged("iota_u32_array"); }
        }
        private IotaS32 _iota_s32;
        [global::ProtoBuf.ProtoMemberAttribute(206, IsRequired = false, Name = @"iota_s32", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaS32 iota_s32
        {
            get => _iota_s32;
            set { _iota_s32 = value; OnPropertyChanged("iota_s32"); }
        }
        private IotaS32Array _iota_s32_array;
        [global::ProtoBuf.ProtoMemberAttribute(207, IsRequired = false, Name = @"iota_s32_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaS32Array iota_s32_array
        {
            get => _iota_s32_array;
            set { _iota_s32_array = value; OnPropertyChanged("iota_s32_array"); }
        }
        private IotaU64 _iota_u64;
        [global::ProtoBuf.ProtoMemberAttribute(208, IsRequired = false, Name = @"iota_u64", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaU64 iota_u64
        {
            get => _iota_u64;
            set { _iota_u64 = value; OnPropertyChanged("iota_u64"); }
        }
        private IotaU64Array _iota_u64_array;
        [global::ProtoBuf.ProtoMemberAttribute(209, IsRequired = false, Name = @"iota_u64_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaU64Array iota_u64_array
        {
            get => _iota_u64_array;
            set { _iota_u64_array = value; OnPropertyChanged("iota_u64_array"); }
        }
        private IotaS64 _iota_s64;
        /// <summary>
        /// Holds the IotaS64 wrapper defined above, whose own presence flag still applies: a
        /// non-null iota_s64 with val unset is written as an empty nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(210, IsRequired = false, Name = @"iota_s64", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaS64 iota_s64
        {
            get => _iota_s64;
            set { _iota_s64 = value; OnPropertyChanged("iota_s64"); }
        }
        private IotaS64Array _iota_s64_array;
        [global::ProtoBuf.ProtoMemberAttribute(211, IsRequired = false, Name = @"iota_s64_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaS64Array iota_s64_array
        {
            get => _iota_s64_array;
            set { _iota_s64_array = value; OnPropertyChanged("iota_s64_array"); }
        }
        private IotaFloat _iota_float;
        /// <summary>
        /// A non-null IotaFloat with a value costs 8 bytes here: two tag bytes, because field 212
        /// exceeds the one-byte tag range, one length byte, and five bytes inside.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(212, IsRequired = false, Name = @"iota_float", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaFloat iota_float
        {
            get => _iota_float;
            set { _iota_float = value; OnPropertyChanged("iota_float"); }
        }
        private IotaFloatArray _iota_float_array;
        [global::ProtoBuf.ProtoMemberAttribute(213, IsRequired = false, Name = @"iota_float_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaFloatArray iota_float_array
        {
            get => _iota_float_array;
            set { _iota_float_array = value; OnPropertyChanged("iota_float_array"); }
        }
        private IotaDouble _iota_double;
        [global::ProtoBuf.ProtoMemberAttribute(214, IsRequired = false, Name = @"iota_double", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaDouble iota_double
        {
            get => _iota_double;
            set { _iota_double = value; OnPropertyChanged("iota_double"); }
        }
        private IotaDoubleArray _iota_double_array;
        [global::ProtoBuf.ProtoMemberAttribute(215, IsRequired = false, Name = @"iota_double_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaDoubleArray iota_double_array
        {
            get => _iota_double_array;
            set { _iota_double_array = value; OnPropertyChanged("iota_double_array"); }
        }
        private IotaString _iota_string;
        /// <summary>
        /// Single text and list of text use separate wrappers and numbers, so one string and a
        /// one-item list are different on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(216, IsRequired = false, Name = @"iota_string", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaString iota_string
        {
            get => _iota_string;
            set { _iota_string = value; OnPropertyChanged("iota_string"); }
        }
        private IotaStringArray _iota_string_array;
        [global::ProtoBuf.ProtoMemberAttribute(217, IsRequired = false, Name = @"iota_string_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaStringArray iota_string_array
        {
            get => _iota_string_array;
            set { _iota_string_array = value; OnPropertyChanged("iota_string_array"); }
        }
        private IotaBytes _iota_bytes;
        [global::ProtoBuf.ProtoMemberAttribute(218, IsRequired = false, Name = @"iota_bytes", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaBytes iota_bytes
        {
            get => _iota_bytes;
            // The wrapper's own val may still be null, so callers need both iota_bytes and
            // iota_bytes.val to be non-null before reading bytes.
            set { _iota_bytes = value; OnPropertyChanged("iota_bytes"); }
        }
        private IotaBytesArray _iota_bytes_array;
        [global::ProtoBuf.ProtoMemberAttribute(219, IsRequired = false, Name = @"iota_bytes_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaBytesArray iota_bytes_array
        {
            get => _iota_bytes_array;
            set { _iota_bytes_array = value; OnPropertyChanged("iota_bytes_array"); }
        }
        private IotaLocalizedString _iota_localized_string;
        [global::ProtoBuf.ProtoMemberAttribute(220, IsRequired = false, Name = @"iota_localized_string", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaLocalizedString iota_localized_string
        {
            get => _iota_localized_string;
            set { _iota_localized_string = value; OnPropertyChanged("iota_localized_string"); }
        }
        private IotaLocalizedStringArray _iota_localized_string_array;
        [global::ProtoBuf.ProtoMemberAttribute(221, IsRequired = false, Name = @"iota_localized_string_array", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaLocalizedStringArray iota_localized_string_array
        {
            get => _iota_localized_string_array;
            set { _iota_localized_string_array = value; OnPropertyChanged("iota_localized_string_array"); }
        }
        private IotaBlob _iota_blob;
        /// <summary>
        /// Field 222 is the highest number this contract uses.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(222, IsRequired = false, Name = @"iota_blob", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public IotaBlob iota_blob
        {
            get => _iota_blob;
            set { _iota_blob = value; OnPropertyChanged("iota_blob"); }
        }
        /// <summary>
        /// Fields this contract lacks, such as payload numbers it does not declare, are kept here
        /// so a read followed by a write keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only from the setters of Iota's own properties, not from changes inside the
        /// payload objects.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// protobuf-net calls this on read to store unknown fields and on write to emit them again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
