/*
 * Defines four protobuf-net message contracts that describe identity providers. IdpMetadata
 * identifies one provider by a Gid and carries its name, base URI, client id and secret, redirect
 * URI and a repeated domain list. IdpConfiguration holds a list of IdpEndpoint entries, each an
 * integer type and a path, while IdpKeys carries keys as a single raw string. Optional scalars use
 * null backing fields with ...Specified, ShouldSerialize and Reset members so absence survives a
 * round trip. The two lists are read-only collections filled in place; value setters raise
 * PropertyChanged, list edits do not.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.FedAuth
{
  /// <summary>
  /// Tags 1 to 7 below are the wire contract; changing a number breaks reading of previously stored
  /// data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdpMetadata")]
  public class IdpMetadata : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public IdpMetadata() {}

    /// <summary>
    /// idp_gid is a nested Gid message; null means absent and is also the declared DefaultValue.
    /// </summary>
    private Pb.CmnSys.Gid _idp_gid;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "idp_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((Pb.CmnSys.Gid) null)]
    public Pb.CmnSys.Gid idp_gid
    {
      get { return _idp_gid; }
      set {
        _idp_gid = value;
        OnPropertyChanged("idp_gid");
      }
    }

    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Absent reads as "", the same as an explicitly empty name.
      get { return _name ?? ""; }
      set {
        _name = value;
        OnPropertyChanged("name");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting nameSpecified true on an absent name stores "" so an empty string is written.
      // Setting it false clears whatever name was there.
      set { if(value == (_name == null)) _name = value ? this.name : (string) null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _base_uri;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "base_uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string base_uri
    {
      get { return _base_uri ?? ""; }
      set {
        _base_uri = value;
        OnPropertyChanged("base_uri");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool base_uriSpecified
    {
      get { return _base_uri != null; }
      set { if(value == (_base_uri == null)) _base_uri = value ? this.base_uri : (string) null; }
    }
    private bool ShouldSerializebase_uri() { return base_uriSpecified; }
    private void Resetbase_uri() { base_uriSpecified = false; }

    private string _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_id
    {
      // The client id and secret follow the same rules as name: "" when absent, with presence
      // tracked by their Specified flags.
      get { return _client_id ?? ""; }
      set {
        _client_id = value;
        OnPropertyChanged("client_id");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      set { if(value == (_client_id == null)) _client_id = value ? this.client_id : (string) null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_secret;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "client_secret", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_secret
    {
      get { return _client_secret ?? ""; }
      set {
        _client_secret = value;
        OnPropertyChanged("client_secret");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_secretSpecified
    {
      get { return _client_secret != null; }
      set { if(value == (_client_secret == null)) _client_secret = value ? this.client_secret : (string) null; }
    }
    private bool ShouldSerializeclient_secret() { return client_secretSpecified; }
    private void Resetclient_secret() { client_secretSpecified = false; }

    private string _redirect_uri;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "redirect_uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string redirect_uri
    {
      get { return _redirect_uri ?? ""; }
      set {
        _redirect_uri = value;
        OnPropertyChanged("redirect_uri");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool redirect_uriSpecified
    {
      get { return _redirect_uri != null; }
      set { if(value == (_redirect_uri == null)) _redirect_uri = value ? this.redirect_uri : (string) null; }
    }
    private bool ShouldSerializeredirect_uri() { return redirect_uriSpecified; }
    private void Resetredirect_uri() { redirect_uriSpecified = false; }

    /// <summary>
    /// The list is created once per instance and has no setter. protobuf-net adds decoded items to
    /// this same list, and callers must edit it in place, keeping order and duplicates as given.
    /// Adding or removing entries raises no PropertyChanged.
    /// </summary>
    private readonly List<string> _domains = new List<string>();
    /// <summary>
    /// A repeated field has no presence flag. An empty list writes no entries, so on the wire
    /// "empty" and "absent" cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name = "domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> domains
    {
      get { return _domains; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields with tags this class does not declare, created only when createIfMissing is
    /// true, so they survive re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called only from the value setters; with no subscribers it does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// One entry of IdpConfiguration.endpoints: a numeric type plus a path string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdpEndpoint")]
  public class IdpEndpoint : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public IdpEndpoint() {}

    private int? _type;
    /// <summary>
    /// An int with TwosComplement is sign-extended to 64 bits before varint encoding: 1 takes one
    /// byte, but -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type ?? default(int); }
      set {
        _type = value;
        OnPropertyChanged("type");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Switching presence on from absent stores 0; switching it off discards the stored type.
      set { if(value == (_type == null)) _type = value ? this.type : (int?) null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private string _path;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string path
    {
      // Absent reads as "".
      get { return _path ?? ""; }
      set {
        _path = value;
        OnPropertyChanged("path");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pathSpecified
    {
      get { return _path != null; }
      set { if(value == (_path == null)) _path = value ? this.path : (string) null; }
    }
    private bool ShouldSerializepath() { return pathSpecified; }
    private void Resetpath() { pathSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// Has no scalar fields, so it has no Specified members and no setter that calls
  /// OnPropertyChanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdpConfiguration")]
  public class IdpConfiguration : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public IdpConfiguration() {}

    /// <summary>
    /// Each endpoint is written as a nested message under tag 1, in list order, and read back in
    /// the same order. Because the list is read-only, deserialization appends into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.FedAuth.IdpEndpoint> _endpoints = new global::System.Collections.Generic.List<Pb.CmnSys.FedAuth.IdpEndpoint>();
    [global::ProtoBuf.ProtoMember(1, Name = @"endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.FedAuth.IdpEndpoint> endpoints
    {
      get { return _endpoints; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdpKeys")]
  public class IdpKeys : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public IdpKeys() {}

    /// <summary>
    /// The keys are kept as one unparsed string; absent reads as "", and raw_keysSpecified tells
    /// that apart from an explicitly empty string.
    /// </summary>
    private string _raw_keys;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "raw_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string raw_keys
    {
      get { return _raw_keys ?? ""; }
      set {
        _raw_keys = value;
        OnPropertyChanged("raw_keys");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool raw_keysSpecified
    {
      get { return _raw_keys != null; }
      set { if(value == (_raw_keys == null)) _raw_keys = value ? this.raw_keys : (string) null; }
    }
    private bool ShouldSerializeraw_keys() { return raw_keysSpecified; }
    private void Resetraw_keys() { raw_keysSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised synchronously after raw_keys is assigned; with no subscribers it does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
