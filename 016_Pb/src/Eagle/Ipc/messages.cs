/*
 * Declares protobuf-net message contracts: a startup confirmation request carrying an optional
 * version object, a response with no fields, and a message pairing a raw handle byte array with a
 * process type string. Optional fields use nullable backing storage so absent values can be left
 * out of the output. Setters raise PropertyChanged, and each message keeps an extension object for
 * fields it does not declare.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.Eagle.Ipc;


[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConfirmStartupReq")]
public class ConfirmStartupReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// A reference-typed field with no Specified companion, so presence is simply non-null. The
    /// DefaultValue of null tells protobuf-net that null is the default, so an unset version is not
    /// written.
    /// </summary>
    private Version _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]   public Version version
    {
        // Returns null when unset, with no fallback object, so callers must check before
        // dereferencing.
        get => _version;
        set
        {
            _version = value;
            OnPropertyChanged("version");
        }
    }public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/// <summary>
/// Declares no fields, so an instance serialises to zero bytes unless the extension object holds
/// unknown fields read earlier.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConfirmStartupRsp")]
public class ConfirmStartupRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HandleMsg")]
public class HandleMsg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    private byte[] _handle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"handle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] handle
    {
        // Unlike the string fields, this getter falls back to null, so an unset handle reads as
        // null rather than an empty array; the assignment in the fallback stores null again and
        // changes nothing.
        get => _handle ?? (_handle = default);
        set
        {
            // The array reference is stored as given, so later edits to the caller's array show up
            // here and in serialised output.
            _handle = value;
            OnPropertyChanged("handle");
        }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool handleSpecified
    {
        get => _handle != null;
        set
        {
            if (value == (_handle == null))
            {
                _handle = value ? this.handle : default(byte[]);
            }
        }
    }
    private bool ShouldSerializehandle() => handleSpecified;
    private void Resethandle() => handleSpecified = false;
    private string _process_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"process_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string process_type
    {
        // Absent reads as "". Assigning null clears presence, so field 2 is omitted.
        get => _process_type ?? "";
        set
        {
            _process_type = value;
            OnPropertyChanged("process_type");
        }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool process_typeSpecified
    {
        get => _process_type != null;
        set
        {
            // Only a change of state acts: true on an absent type stores "" as present, so an
            // empty field 2 is then written; false clears it.
            if (value == (_process_type == null))
            {
                _process_type = value ? this.process_type : default(string);
            }
        }
    }
    private bool ShouldSerializeprocess_type() => process_typeSpecified;
    private void Resetprocess_type() => process_typeSpecified = false;
    /// <summary>
    /// Raised by the handle and process_type setters; presence changes made through the Specified
    /// setters raise nothing.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
