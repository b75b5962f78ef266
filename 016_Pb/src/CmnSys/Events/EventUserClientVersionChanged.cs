/*
 * Defines three protobuf-net message contracts for the start, success and failure of a user client
 * upgrade. All three carry the same user, client and address fields, and the failure message adds
 * a signed error code at tag 5, which moves user_uuid and client_ip to tags 6 and 7. Each optional
 * scalar, string or byte array lives in a nullable backing field, where null means absent, and
 * protobuf-net calls the private ShouldSerialize and Reset methods to skip or clear that field.
 * Every property setter stores the value and then raises PropertyChanged, so a bound view sees
 * each assignment, even one that repeats the current value.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Events {
  /// <summary>
  /// Upgrade-start message in which every member is optional. A default-constructed instance writes
  /// no fields, and its properties read as 0, an empty string or null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserClientUpgradeStart")]
  public class EventUserClientUpgradeStart : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserClientUpgradeStart() {}
    /// <summary>
    /// Null means the field was never set or has been cleared. A set value of 0 is still non-null,
    /// so it stays distinct from absence and is written on the wire.
    /// </summary>
    private global::System.Nullable<uint> _user_id;
    /// <summary>
    /// FixedSize writes tag 1 as a 4-byte fixed32 rather than a varint, so every id costs 4 bytes
    /// whatever its size. Peers decode by tag number, so these numbers must stay stable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // Reading an absent id returns 0, so check user_idSpecified to tell a missing id from a real
      // id of 0.
      get { return _user_id ?? default(uint); }
      // Any assignment, including 0, marks the field present.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }

    /// <summary>Gets or sets whether the "user_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when the requested state differs from the current one. True on an absent field
      // stores this.user_id, which is 0, and false on a present field nulls it; true on a present
      // field leaves the value alone. It writes the backing field directly, so no PropertyChanged
      // is raised.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds these by name: ShouldSerialize decides whether tag 1 is written, and
    /// Reset returns the field to absent through the Specified setter.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // An absent name reads as "", while assigning "" marks the field present and writes an empty
      // string. Only assigning null clears it.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }

    /// <summary>Gets or sets whether the "user_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      // The ?? null fallback leaves an absent array as null, so callers must null-check. The array
      // is stored and returned by reference, so later edits to its contents show in the message
      // without raising PropertyChanged.
      get { return _client_id ?? null; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    /// <summary>Gets or sets whether the "client_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      // The getter yields null for an absent array, so setting this to true while unset stores
      // null again and the field stays absent. Only assigning an array, even an empty one, makes
      // it present.
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }

    /// <summary>Gets or sets whether the "client_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }

    /// <summary>Gets or sets whether the "user_uuid" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Message-typed field with no Specified companion: presence is simply non-null, and
    /// DefaultValue(null) marks null as the default that is not written.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    /// <summary>
    /// Raised after every property setter, but not by the Specified setters or Reset methods,
    /// because those change backing fields directly.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Copying the delegate to a local first means that a handler removed on another thread
        // between the null check and the call cannot cause a null dereference.
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Store that protobuf-net creates when needed for tags this contract does not declare. Unknown
    /// fields read from a peer are kept here and written back out when the message is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. With createIfMissing false it returns the current
    /// store, which may be null, and allocates nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Upgrade-success message with the same six tags and encodings as the start message. The wire
  /// bytes carry no contract name, so a payload of either one decodes as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserClientUpgradeSuccess")]
  public class EventUserClientUpgradeSuccess : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserClientUpgradeSuccess() {}
    private global::System.Nullable<uint> _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }

    /// <summary>Gets or sets whether the "user_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Example: on a fresh instance, user_idSpecified = true sets _user_id to 0 and tag 1 becomes
      // present. A later user_idSpecified = false sets it back to null.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }

    /// <summary>Gets or sets whether the "user_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      get { return _client_id ?? null; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    /// <summary>Gets or sets whether the "client_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }

    /// <summary>Gets or sets whether the "client_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }

    /// <summary>Gets or sets whether the "user_uuid" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }


  /// <summary>
  /// Upgrade-failure message. Tags 1 to 4 match the start and success messages, but tag 5 is the
  /// error code, so user_uuid and client_ip sit at tags 6 and 7 and do not line up with the other
  /// two layouts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserClientUpgradeFail")]
      public class EventUserClientUpgradeFail : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
      {
        public EventUserClientUpgradeFail() {}
        private global::System.Nullable<uint> _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
          get { return _user_id ?? default(uint); }
          set { _user_id = value; OnPropertyChanged("user_id"); }
        }

        /// <summary>Gets or sets whether the "user_id" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
          get { return _user_id != null; }
          set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
          get { return _user_name ?? ""; }
          set { _user_name = value; OnPropertyChanged("user_name"); }
        }

        /// <summary>Gets or sets whether the "user_name" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
          get { return _user_name != null; }
          set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private byte[] _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
          get { return _client_id ?? null; }
          set { _client_id = value; OnPropertyChanged("client_id"); }
        }

        /// <summary>Gets or sets whether the "client_id" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
          get { return _client_id != null; }
          set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        private string _client_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
          get { return _client_name ?? ""; }
          set { _client_name = value; OnPropertyChanged("client_name"); }
        }

        /// <summary>Gets or sets whether the "client_name" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
          get { return _client_name != null; }
          set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        /// <summary>
        /// An absent error reads as 0, so errorSpecified is the only way to tell a missing code
        /// from an explicit 0.
        /// </summary>
        private global::System.Nullable<int> _error;
        /// <summary>
        /// ZigZag writes the value as sint32, where 0 maps to 0, -1 to 1, 1 to 2 and -2 to 3, so
        /// small negative codes take one byte. Under plain varint encoding a negative int would
        /// take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
          get { return _error ?? default(int); }
          set { _error = value; OnPropertyChanged("error"); }
        }

        /// <summary>Gets or sets whether the "error" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
          get { return _error != null; }
          // Setting this to true on an absent error stores 0, which is then written to the wire as
          // a present zero code.
          set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
          get { return _user_uuid ?? null; }
          set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }

        /// <summary>Gets or sets whether the "user_uuid" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
          get { return _user_uuid != null; }
          set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private global::Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip
        {
          get { return _client_ip; }
          set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// Raised only for the settable properties. Toggling errorSpecified or calling Reseterror
        /// changes the field silently.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
}
