/*
 * Defines the EventDbLost protobuf message with a single optional db_name_key string under tag 1.
 * A null field means the key was never given, and the Specified/ShouldSerialize pair lets
 * protobuf-net leave it out when writing. Every assignment through the property notifies
 * PropertyChanged subscribers.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDbLost")]
  public class EventDbLost : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    private string _db_name_key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"db_name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string db_name_key
    {
      // Null is handed out as "", so callers must check db_name_keySpecified to tell an absent key
      // from an empty one.
      get { return _db_name_key ?? ""; }
      set { _db_name_key = value; OnPropertyChanged("db_name_key"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool db_name_keySpecified
    {
      get { return _db_name_key != null; }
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

    /// <summary>
    /// Unknown fields read from the wire are kept in extensionObject, which is created here only
    /// when createIfMissing is true, so they survive re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  }
