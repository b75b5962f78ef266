/*
 * Declares the preset counterpart of the pattern and tour contracts: a preset carrying an optional
 * fixed32 id, a token and a name, plus a wrapper that holds presets as repeated field 1. Presence
 * of each field is kept in a nullable backing field and exposed through the Specified,
 * ShouldSerialize and Reset members, which protobuf-net consults before writing. Value setters
 * raise PropertyChanged.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace Pb.DevClient.InternalItems;
/// <summary>
/// Field numbers 1 to 3 identify id, token and name on the wire and must stay stable.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzNamedPreset")]
public class PtzNamedPreset : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    private uint? _logical_Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"logical_Id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint logical_Id
    {
        // Unset reads as 0; only logical_IdSpecified shows whether 0 was actually assigned.
        get => _logical_Id ?? default;
        set
        {
            _logical_Id = value;
            OnPropertyChanged("logical_Id");
        }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool logical_IdSpecified
    {
        get => _logical_Id != null;
        set
        {
            // Only a change of state acts: true on an absent id stores 0 as present, false clears
            // it, and neither raises PropertyChanged.
            if (value == (_logical_Id == null))
            {
                _logical_Id = value ? this.logical_Id : default(uint?);
            }
        }
    }
    private bool ShouldSerializelogical_Id() => logical_IdSpecified;
    private void Resetlogical_Id() => logical_IdSpecified = false;
    private string _token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
        // Absent reads as "". Assigning null clears presence, so ShouldSerializetoken then returns
        // false and field 2 is skipped.
        get => _token ?? "";
        set
        {
            _token = value;
            OnPropertyChanged("token");
        }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool tokenSpecified
    {
        get => _token != null;
        set
        {
            if (value == (_token == null))
            {
                _token = value ? this.token : default(string);
            }
        }
    }
    private bool ShouldSerializetoken() => tokenSpecified;
    private void Resettoken() => tokenSpecified = false;
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
        get => _name ?? "";
        set
        {
            _name = value;
            OnPropertyChanged("name");
        }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nameSpecified
    {
        get => _name != null;
        set
        {
            if (value == (_name == null))
            {
                _name = value ? this.name : default(string);
            }
        }
    }
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Does nothing without subscribers; otherwise handlers run synchronously inside the setter.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Keeps fields the contract does not declare, created only when protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzNamedPresets")]
public class PtzNamedPresets : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
    /// <summary>
    /// Created once and exposed without a setter, so the list is never null. Incoming presets are
    /// appended, an empty list writes nothing, and list edits raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PtzNamedPreset> _presets = new global::System.Collections.Generic.List<PtzNamedPreset>();
    [global::ProtoBuf.ProtoMember(1, Name = @"presets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PtzNamedPreset> presets => _presets;
}
