/*
 * Defines five protobuf-net message classes that carry optional string, unsigned-integer and
 * boolean fields. Each field lives in a nullable backing field, where null means absent. The
 * public property hides that by returning an empty string, 0 or false instead. A companion
 * Specified property and a private ShouldSerialize method expose presence, so protobuf-net writes
 * only the fields that were set. Property setters raise PropertyChanged, and each class keeps
 * unrecognised wire data in its own extension object so that data survives a read and rewrite.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Dev.SavedConnectionDesc
{
  /// <summary>
  /// Groups four optional string fields numbered 1 to 4; on the wire the field numbers, not the C#
  /// names, identify each value, so renumbering breaks compatibility with data already stored.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RootMfrStrings")]
  public class RootMfrStrings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null here means the field was never set or was read as absent, and it is the only state that
    /// stops part_number from being serialized.
    /// </summary>
    private string _part_number = default(string);
    private string _serial_number = default(string);
    private string _mfr = default(string);
    private string _model = default(string);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string part_number
    {
      // Absent reads as an empty string, so this getter cannot tell unset apart from set-to-empty;
      // part_numberSpecified tells them apart.
      get { return _part_number ?? ""; }
      // Assigning null clears presence, so part_numberSpecified turns false, yet PropertyChanged
      // is still raised.
      set { _part_number = value;
        OnPropertyChanged("part_number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool part_numberSpecified
    {
      get { return this._part_number != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's value, an empty string, so an empty field 1 is then written.
      // Setting false discards the stored text. It writes the backing field directly, so no
      // PropertyChanged is raised.
      set { if (value == (this._part_number == null)) this._part_number = value ? this.part_number : default(string); }
    }
    /// <summary>
    /// protobuf-net looks for this ShouldSerialize naming pattern to decide whether to emit the
    /// field; it is reached by name through reflection rather than called in this code.
    /// </summary>
    private bool ShouldSerializepart_number() { return part_numberSpecified; }
    /// <summary>
    /// Returns the field to absent through the Specified setter, so a stored value becomes null and
    /// an already absent field is left as it is.
    /// </summary>
    private void Resetpart_number() { part_numberSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serial_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serial_number
    {
      get { return _serial_number ?? ""; }
      set { _serial_number = value;
        OnPropertyChanged("serial_number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool serial_numberSpecified
    {
      get { return this._serial_number != null; }
      set { if (value == (this._serial_number == null)) this._serial_number = value ? this.serial_number : default(string); }
    }
    private bool ShouldSerializeserial_number() { return serial_numberSpecified; }
    private void Resetserial_number() { serial_numberSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mfr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mfr
    {
      get { return _mfr ?? ""; }
      set { _mfr = value;
        OnPropertyChanged("mfr"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool mfrSpecified
    {
      get { return this._mfr != null; }
      set { if (value == (this._mfr == null)) this._mfr = value ? this.mfr : default(string); }
    }
    private bool ShouldSerializemfr() { return mfrSpecified; }
    private void Resetmfr() { mfrSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string model
    {
      get { return _model ?? ""; }
      set { _model = value;
        OnPropertyChanged("model"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool modelSpecified
    {
      get { return this._model != null; }
      set { if (value == (this._model == null)) this._model = value ? this.model : default(string); }
    }
    private bool ShouldSerializemodel() { return modelSpecified; }
    private void Resetmodel() { modelSpecified = false; }

    /// <summary>
    /// Raised by every property setter with the property's field name; the Specified setters write
    /// the backing fields directly and do not raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      // With no subscribers the delegate is null and the notification is skipped.
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they can be
    /// written back out unchanged; it stays null until the library asks with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference; the helper
    /// takes the field by ref so it can create and store the extension on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries three optional user-facing strings numbered 1 to 3, with the same null-means-absent
  /// rules as RootMfrStrings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserStrings")]
  public class UserStrings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _name = default(string);
    private string _description = default(string);
    private string _location = default(string);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value;
        OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool nameSpecified
    {
      get { return this._name != null; }
      // Example: on a new instance, name reads as empty and nameSpecified is false; setting
      // nameSpecified to true stores an empty string, after which field 1 is serialized even
      // though its text is empty.
      set { if (value == (this._name == null)) this._name = value ? this.name : default(string); }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value;
        OnPropertyChanged("description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool descriptionSpecified
    {
      get { return this._description != null; }
      set { if (value == (this._description == null)) this._description = value ? this.description : default(string); }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string location
    {
      get { return _location ?? ""; }
      set { _location = value;
        OnPropertyChanged("location"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool locationSpecified
    {
      get { return this._location != null; }
      set { if (value == (this._location == null)) this._location = value ? this.location : default(string); }
    }
    private bool ShouldSerializelocation() { return locationSpecified; }
    private void Resetlocation() { locationSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a username and a password as optional string fields 1 and 2, following the same presence
  /// rules as the other messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginCredentials")]
  public class LoginCredentials : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _username = default(string);
    private string _password = default(string);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return _username ?? ""; }
      set { _username = value;
        OnPropertyChanged("username"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool usernameSpecified
    {
      get { return this._username != null; }
      set { if (value == (this._username == null)) this._username = value ? this.username : default(string); }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      // Unset reads as an empty string, the same as a password set to empty; passwordSpecified
      // tells the two apart.
      get { return _password ?? ""; }
      set { _password = value;
        OnPropertyChanged("password"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool passwordSpecified
    {
      get { return this._password != null; }
      set { if (value == (this._password == null)) this._password = value ? this.password : default(string); }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a string entity_id with two optional unsigned integers, and each of the three can be
  /// absent independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityIdLogicalId")]
  public class EntityIdLogicalId : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _entity_id = default(string);
    private uint? _entity_type = default(uint?);
    private uint? _logical_id = default(uint?);
    /// <summary>
    /// Only the field number is given here, so the name, requirement and format take the
    /// attribute's defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public string entity_id
    {
      get { return _entity_id ?? ""; }
      set { _entity_id = value;
        OnPropertyChanged("entity_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool entity_idSpecified
    {
      get { return this._entity_id != null; }
      set { if (value == (this._entity_id == null)) this._entity_id = value ? this.entity_id : default(string); }
    }
    private bool ShouldSerializeentity_id() { return entity_idSpecified; }
    private void Resetentity_id() { entity_idSpecified = false; }

    /// <summary>
    /// TwosComplement on a uint writes the value as a standard unsigned varint, so 300 takes two
    /// bytes and 0 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint entity_type
    {
      // Absent reads as 0, which looks the same as a stored 0 unless entity_typeSpecified is
      // checked.
      get { return _entity_type ?? default(uint); }
      set { _entity_type = value;
        OnPropertyChanged("entity_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool entity_typeSpecified
    {
      get { return this._entity_type != null; }
      // Example: on an absent field, setting this true stores the getter's 0, so a zero
      // entity_type is then written; setting it false assigns the nullable default and makes the
      // field absent again.
      set { if (value == (this._entity_type == null)) this._entity_type = value ? this.entity_type : default(uint?); }
    }
    private bool ShouldSerializeentity_type() { return entity_typeSpecified; }
    private void Resetentity_type() { entity_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint logical_id
    {
      get { return _logical_id ?? default(uint); }
      set { _logical_id = value;
        OnPropertyChanged("logical_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool logical_idSpecified
    {
      get { return this._logical_id != null; }
      set { if (value == (this._logical_id == null)) this._logical_id = value ? this.logical_id : default(uint?); }
    }
    private bool ShouldSerializelogical_id() { return logical_idSpecified; }
    private void Resetlogical_id() { logical_idSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single optional flag; because the getter turns absent into false, only
  /// force_use_media1Specified shows whether a false value was actually stored.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdvancedConnectionSettings")]
  public class AdvancedConnectionSettings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private bool? _force_use_media1 = default(bool?);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"force_use_media1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool force_use_media1
    {
      get { return _force_use_media1 ?? default(bool); }
      set { _force_use_media1 = value;
        OnPropertyChanged("force_use_media1"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool force_use_media1Specified
    {
      get { return this._force_use_media1 != null; }
      // Setting this true on an absent flag stores false explicitly, so field 1 is serialized with
      // value false; setting it false drops the stored flag whatever its value.
      set { if (value == (this._force_use_media1 == null)) this._force_use_media1 = value ? this.force_use_media1 : default(bool?); }
    }
    private bool ShouldSerializeforce_use_media1() { return force_use_media1Specified; }
    private void Resetforce_use_media1() { force_use_media1Specified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
