/*
 * Lists a server's analytics resources as key/value pairs in a protobuf-net message, where each
 * key is an AnalyticsResources.Type and each value a 64-bit integer. The outer class owns only the
 * repeated field 1. Each Pair keeps presence for key and val in nullable fields, reports
 * TYPE_UNKNOWN and 0 when they are unset, and writes only the fields that were set. Setters raise
 * PropertyChanged, and unknown wire fields are kept in extension objects.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnServ.AnalyticsFeatures
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerAnalyticsResources")]
  public class ServerAnalyticsResources : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Pairs keep insertion order, and nothing here rejects two pairs with the same key, so any
    /// lookup by key has to handle repeats. The list is readonly and is appended to during
    /// deserialization, and changes to it raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ServerAnalyticsResources.Pair> _resources = new global::System.Collections.Generic.List<ServerAnalyticsResources.Pair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ServerAnalyticsResources.Pair> resources
    {
      get { return _resources; }
    }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Key value pairs for resources on the server.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pair")]
    public class Pair : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
      private Pb.CmnSys.AnalyticsFeatures.AnalyticsResources.Type? _key;
      /// <summary>
      /// TwosComplement writes the enum's integer value as a plain varint.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(Pb.CmnSys.AnalyticsFeatures.AnalyticsResources.Type.TYPE_UNKNOWN)]
      public Pb.CmnSys.AnalyticsFeatures.AnalyticsResources.Type key
      {
        // An unset key and an explicit TYPE_UNKNOWN read the same; keySpecified separates them.
        get { return _key ?? Pb.CmnSys.AnalyticsFeatures.AnalyticsResources.Type.TYPE_UNKNOWN; }
        set { _key = value; OnPropertyChanged("key"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool keySpecified
      {
        get { return _key != null; }
        // Setting true on an unset key stores TYPE_UNKNOWN, so field 1 is then written. Setting
        // false clears the key to null.
        set { if (value == (_key == null)) _key = value ? key : (Pb.CmnSys.AnalyticsFeatures.AnalyticsResources.Type?)null; }
      }
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }

      private long? _val;
      /// <summary>
      /// A plain varint: val = 300 takes two bytes (0xAC 0x02), and a negative val takes ten.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long val
      {
        get { return _val ?? default(long); }
        set { _val = value; OnPropertyChanged("val"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool valSpecified
      {
        get { return _val != null; }
        // Setting true while unset stores 0, so field 2 is then written as 0. Setting false clears
        // the value to null.
        set { if (value == (_val == null)) _val = value ? val : (long?)null; }
      }
      /// <summary>
      /// protobuf-net calls this to decide whether to write field 2, so an unset val is left out
      /// rather than sent as 0.
      /// </summary>
      private bool ShouldSerializeval() { return valSpecified; }
      private void Resetval() { valSpecified = false; }

      /// <summary>
      /// Holds unknown fields for one pair, apart from the outer message's extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
