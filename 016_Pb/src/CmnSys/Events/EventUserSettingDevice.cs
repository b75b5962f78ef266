/*
 * Defines a protobuf-net message for a user's device-setting event. It holds user and client
 * identity, a description key, the device by string id, name and Gid, a list of further entity
 * Gids, the client IP, and a list of changed-value entries. Optional scalars and strings keep
 * presence in nullable fields exposed through Specified and ShouldSerialize pairs. Message fields
 * use null for absence, and repeated fields are read-only lists filled in place. Value setters
 * raise PropertyChanged, and unknown wire fields are kept through the extension object.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events {
    #region Messages

    [global::ProtoBuf.ProtoContract(Name = @"EventUserSettingDevice")]
    [global::System.Serializable]
    public class EventUserSettingDevice : global::ProtoBuf.IExtensible, INotifyPropertyChanged  {
      private uint? _user_id;

      /// <summary>
      /// user_id is fixed32 on tag 1, so it always takes four bytes. An absent id reads as 0, so
      /// use user_idSpecified to tell it from a real 0.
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
        // Changes state only when the opposite is asked for. True on an absent field stores 0, and
        // false on a present field stores null. It raises no PropertyChanged.
        set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
      }
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name {
        // An absent name reads as "". Assigning null clears presence, while "" is sent as an empty
        // string.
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
      /// Message field with no Specified pair: null means absent and is not written.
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
        private string _param_description_key;

      /// <summary>
      /// An absent key reads as "", the same as an explicitly empty key.
      /// param_description_keySpecified is the only way to tell these apart.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"param_description_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string param_description_key {
        get => _param_description_key ?? "";
        set {
          _param_description_key = value;
          OnPropertyChanged("param_description_key");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool param_description_keySpecified {
        get { return _param_description_key != null; }
        set { if (value == (_param_description_key == null)) _param_description_key = value ? param_description_key : (string)null; }
      }
      private bool ShouldSerializeparam_description_key() => param_description_keySpecified;
      private void Resetparam_description_key() => param_description_keySpecified = false;

        private string _device_id;

      /// <summary>
      /// device_id is a string, while device_gid (tag 8) is a Gid message. Each has its own
      /// presence rule, so either, both or neither may be set.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_id {
        get => _device_id ?? "";
        set {
          _device_id = value;
          OnPropertyChanged("device_id");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool device_idSpecified {
        get { return _device_id != null; }
        set { if (value == (_device_id == null)) _device_id = value ? device_id : (string)null; }
      }
      private bool ShouldSerializedevice_id() => device_idSpecified;
      private void Resetdevice_id() => device_idSpecified = false;

        private string _device_name;


      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_name {
        get => _device_name ?? "";
        set {
          _device_name = value;
          OnPropertyChanged("device_name");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool device_nameSpecified {
        get { return _device_name != null; }
        set { if (value == (_device_name == null)) _device_name = value ? device_name : (string)null; }
      }
      private bool ShouldSerializedevice_name() => device_nameSpecified;
      private void Resetdevice_name() => device_nameSpecified = false;

        private global::Pb.CmnSys.Gid _device_gid;

      /// <summary>
      /// Null means absent. The getter returns the stored reference, so changes to the Gid's own
      /// members do not raise PropertyChanged here.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid device_gid {
        get { return _device_gid; }
        set {
          _device_gid = value;
          OnPropertyChanged("device_gid");
        }
      }

        private byte[] _user_uuid;


        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] user_uuid {
        // Returns the stored array or null. Unlike the strings, there is no empty default, so
        // callers must null-check.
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
      /// <summary>
      /// Read-only list, never null. protobuf-net appends each tag-10 Gid to it on read, so
      /// deserialising into a reused instance adds to the entries already there.
      /// </summary>
      private readonly List<global::Pb.CmnSys.Gid> _entity_gids = new List<global::Pb.CmnSys.Gid>();

      [global::ProtoBuf.ProtoMember(10, Name = @"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<global::Pb.CmnSys.Gid> entity_gids {
        get { return _entity_gids; }
      }

        private global::Pb.Net.AddrIp _client_ip;


      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Net.AddrIp client_ip {
        get { return _client_ip; }
        set {
          _client_ip = value;
          OnPropertyChanged("client_ip");
        }
      }

      /// <summary>
      /// Tag 12 list of AuditValueTrackingEntry messages. Entries are appended in the order they
      /// are read, and editing the list raises no PropertyChanged.
      /// </summary>
      private readonly List<global::Pb.CmnSys.Events.AuditValueTrackingEntry> _changed_values_list = new List<global::Pb.CmnSys.Events.AuditValueTrackingEntry>();

      [global::ProtoBuf.ProtoMember(12, Name = @"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<global::Pb.CmnSys.Events.AuditValueTrackingEntry> changed_values_list {
        get { return _changed_values_list; }
      }
      /// <summary>
      /// Raised by the value setters only. List edits and Specified setters never raise it.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        // The ?. reads the handler once and skips the call when nothing is subscribed.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Holds wire fields that match no member. It is created lazily through the explicit
      /// IExtensible method below when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}
