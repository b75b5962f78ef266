/*
 * Defines a protobuf-net message carrying one optional string key. The nullable backing field
 * records whether the key was ever set, so the getter can return "" while the Specified and
 * ShouldSerialize members keep an unset key out of the output. Each assignment through the
 * property raises PropertyChanged for bound listeners.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDbEnvironmentDeletedWithDbs")]
  public class EventDbEnvironmentDeletedWithDbs : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    private string _db_name_key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"db_name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string db_name_key
    {
      get { return _db_name_key ?? ""; }
      set { _db_name_key = value; OnPropertyChanged("db_name_key"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool db_name_keySpecified
    {
      get { return _db_name_key != null; }
      // Acts only when the requested state differs from the current one. True on an unset key
      // stores "" through the getter, and false clears it to null. Neither path raises
      // PropertyChanged.
      set { if (value == (_db_name_key == null)) _db_name_key = value ? this.db_name_key : (string)null; }
    }
    private bool ShouldSerializedb_name_key() { return db_name_keySpecified; }
    private void Resetdb_name_key() { db_name_keySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  }
