/*
 * Describes the minimum client, server, cluster and import versions, plus a server class number,
 * as a protobuf-net message that raises PropertyChanged when a value is set. The four version
 * members are references to nested Version messages: a null reference means absent, so they need
 * no Specified flag. Only server_class uses the nullable field with a Specified property and
 * ShouldSerialize method, which lets an explicit 0 be told apart from a missing value.
 */
using Pb.Eagle;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerCompat")]
  public class ServerCompat : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// A null reference is treated as absent, and the member is then not written.
    /// </summary>
    private Pb.Eagle.Version _min_client_version;
    
    private Pb.Eagle.Version _min_server_version;
    
    private Pb.Eagle.Version _min_cluster_version;
    
    private uint? _server_class;
    
    private Pb.Eagle.Version _min_import_version;
    private global::ProtoBuf.IExtension extensionObject;

    
    /// <summary>
    /// The wire tag for this member is 3; changing any tag number in this class breaks
    /// compatibility with data already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"min_client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version min_client_version
    {
      // Returns the stored reference as is, so the result is null when the member is absent;
      // callers must check before reading it.
      get { return _min_client_version; }
      set { this._min_client_version = value; OnPropertyChanged("min_client_version"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"min_server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version min_server_version
    {
      get { return _min_server_version; }
      set { this._min_server_version = value; OnPropertyChanged("min_server_version"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"min_cluster_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version min_cluster_version
    {
      get { return _min_cluster_version; }
      set { this._min_cluster_version = value; OnPropertyChanged("min_cluster_version"); }
    }

    
    /// <summary>
    /// An unsigned varint whose getter reads 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint server_class
    {
      get { return _server_class ?? (uint)0; }
      set { this._server_class = value; OnPropertyChanged("server_class"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool server_classSpecified
    {
      get { return _server_class != null; }
      set
      {
        // Example: on a new instance, setting server_classSpecified to true stores 0u, so tag 6 is
        // then written with the value 0.
        if (value == (_server_class == null))
          _server_class = value ? this.server_class : (uint?)null;
      }
    }
    private bool ShouldSerializeserver_class() { return server_classSpecified; }
    /// <summary>
    /// Clears server_class back to absent through the Specified setter; PropertyChanged is not
    /// raised.
    /// </summary>
    private void Resetserver_class() { server_classSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"min_import_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version min_import_version
    {
      get { return _min_import_version; }
      set { this._min_import_version = value; OnPropertyChanged("min_import_version"); }
    }
    /// <summary>
    /// Raised only by the property setters, never when a Specified flag changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Preserves fields this contract doesn't declare, so they survive a read-then-write round
    /// trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
