/*
 * Request that updates a connection, carrying an optional connection string (field 1) and an
 * optional key string (field 2) through protobuf-net. Each string sits in a nullable field so that
 * unset and empty differ. Its Specified flag reports whether it is non-null, and the by-name
 * ShouldSerialize and Reset hooks use that flag to decide what is written and to clear it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="UpdateConnectionReq")]
  public class UpdateConnectionReq : IExtensible, INotifyPropertyChanged
  {
    private string _connection_string;
    [ProtoMember(1, IsRequired = false, Name="connection_string", DataFormat = DataFormat.Default)]
    public string connection_string
    {
      get { return _connection_string ?? ""; }
      set { _connection_string = value; OnPropertyChanged("connection_string"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connection_stringSpecified
    {
      get { return _connection_string != null; }
      // Changes the field only when the requested state differs from the current one. Setting it
      // true on an unset value stores "", and no PropertyChanged is raised.
      set { if (value == (_connection_string== null)) _connection_string = value ? connection_string : null; }
    }

    private bool ShouldSerializeconnection_string() { return connection_stringSpecified; }
    private void Resetconnection_string() { connection_stringSpecified = false; }

    private string _key;
    [ProtoMember(2, IsRequired = false, Name="key", DataFormat = DataFormat.Default)]
    public string key
    {
      get { return _key ?? ""; }
      set { _key = value; OnPropertyChanged("key"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified
    {
      get { return _key != null; }
      set { if (value == (_key== null)) _key = value ? key : null; }
    }

    private bool ShouldSerializekey() { return keySpecified; }
    /// <summary>
    /// Resetting clears the key to null, so it reads as "" and is left out of the message.
    /// </summary>
    private void Resetkey() { keySpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
     => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
  }

}
