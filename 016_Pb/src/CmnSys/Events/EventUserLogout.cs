/*
 * Defines a protobuf-net message for a user logout event. It holds the user's id, name and uuid
 * bytes, a secondary and a cloud user name, the client's id, name, type, IP and remote IP, and a
 * server id. Scalars, strings and byte arrays keep presence in nullable backing fields paired with
 * Specified and ShouldSerialize members, so an explicit default can still be sent. Message fields
 * use null for absence. Every value setter raises PropertyChanged, and unknown wire fields are
 * kept through the extension object.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events {
    #region Messages

    [global::ProtoBuf.ProtoContract(Name = @"EventUserLogout")]
    [global::System.Serializable]
    public class EventUserLogout : global::ProtoBuf.IExtensible, INotifyPropertyChanged  {
      private uint? _user_id;

      /// <summary>
      /// user_id uses fixed32 on tag 1, the same layout as the other event messages in this
      /// document, so a value always takes four bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public uint user_id {
        get { return _user_id ?? default(uint); }
        set {
          _user_id = value;
          OnPropertyChanged("user_id");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_idSpecified {
        get { return _user_id != null; }
        // Presence flips only when the opposite state is requested. Setting true on an absent id
        // stores 0, and setting false on a present id stores null. No PropertyChanged is raised
        // here.
        set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
      }
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name {
        // An absent name reads as "". To drop the field, assign null or set user_nameSpecified
        // false, since assigning "" still sends an empty string.
        get => _user_name ?? "";
        set {
          _user_name = value;
          OnPropertyChanged("user_name");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified {
        get { return _user_name != null; }
        set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
      }
      private bool ShouldSerializeuser_name() => user_nameSpecified;
      private void Resetuser_name() => user_nameSpecified = false;

        private global::Pb.Legacy.Eagle.Uuid _client_id;

      /// <summary>
      /// No Specified member exists for this field; presence is simply whether the reference is
      /// null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Legacy.Eagle.Uuid client_id {
        get { return _client_id; }
        set {
          _client_id = value;
          OnPropertyChanged("client_id");
        }
      }

        private string _client_name;


        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string client_name {
        get => _client_name ?? "";
        set {
          _client_name = value;
          OnPropertyChanged("client_name");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool client_nameSpecified {
        get { return _client_name != null; }
        set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
      }
      private bool ShouldSerializeclient_name() => client_nameSpecified;
      private void Resetclient_name() => client_nameSpecified = false;

        private byte[] _user_uuid;

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] user_uuid {
        // Returns the stored array itself, or null when absent. Callers share that array, so
        // writing into it changes this message without any notification.
        get => _user_uuid ?? null;
        set {
          _user_uuid = value;
          OnPropertyChanged("user_uuid");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_uuidSpecified {
        get { return _user_uuid != null; }
        set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
      }
      private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
      private void Resetuser_uuid() => user_uuidSpecified = false;

        private string _secondary_username;


      /// <summary>
      /// secondary_username and cloud_user_name follow the same string rule. Reading "" does not
      /// show that the sender set them, so check the matching Specified flag.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"secondary_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string secondary_username {
        get => _secondary_username ?? "";
        set {
          _secondary_username = value;
          OnPropertyChanged("secondary_username");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool secondary_usernameSpecified {
        get { return _secondary_username != null; }
        set { if (value == (_secondary_username == null)) _secondary_username = value ? secondary_username : (string)null; }
      }
      private bool ShouldSerializesecondary_username() => secondary_usernameSpecified;
      private void Resetsecondary_username() => secondary_usernameSpecified = false;

        private string _cloud_user_name;

      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cloud_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string cloud_user_name {
        get => _cloud_user_name ?? "";
        set {
          _cloud_user_name = value;
          OnPropertyChanged("cloud_user_name");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool cloud_user_nameSpecified {
        get { return _cloud_user_name != null; }
        set { if (value == (_cloud_user_name == null)) _cloud_user_name = value ? cloud_user_name : (string)null; }
      }
      private bool ShouldSerializecloud_user_name() => cloud_user_nameSpecified;
      private void Resetcloud_user_name() => cloud_user_nameSpecified = false;

        private uint? _client_type;

      /// <summary>
      /// Unlike user_id, this uint is TwosComplement, a varint, so small values are short. For
      /// example, 5 encodes in one byte here, while user_id always takes four.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint client_type {
        get { return _client_type ?? default(uint); }
        set {
          _client_type = value;
          OnPropertyChanged("client_type");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool client_typeSpecified {
        get { return _client_type != null; }
        // Setting true on an absent value stores 0. As a result, client_typeSpecified true with
        // client_type 0 is a valid state, and that 0 is written.
        set { if (value == (_client_type == null)) _client_type = value ? client_type : (uint?)null; }
      }
      private bool ShouldSerializeclient_type() => client_typeSpecified;
      private void Resetclient_type() => client_typeSpecified = false;

        private global::Pb.Net.AddrIp _client_ip;

      /// <summary>
      /// client_ip (tag 9) and client_remote_ip (tag 11) are separate AddrIp messages. Each may be
      /// null on its own, and a null one is not written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Net.AddrIp client_ip {
        get { return _client_ip; }
        set {
          _client_ip = value;
          OnPropertyChanged("client_ip");
        }
      }

        private byte[] _server_id;

      /// <summary>
      /// Follows the same byte-array rule as user_uuid: null means absent, while an empty array is
      /// present and written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id {
        get => _server_id ?? null;
        set {
          _server_id = value;
          OnPropertyChanged("server_id");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id() => server_idSpecified;
      private void Resetserver_id() => server_idSpecified = false;

        private global::Pb.Net.AddrIp _client_remote_ip;


      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"client_remote_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Net.AddrIp client_remote_ip {
        get { return _client_remote_ip; }
        set {
          _client_remote_ip = value;
          OnPropertyChanged("client_remote_ip");
        }
      }
      /// <summary>
      /// Raised once per assignment to a value property, even when the value is unchanged.
      /// Specified setters never raise it.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Keeps unmapped tags read from the wire. The explicit GetExtensionObject below allocates
      /// this store only when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}
