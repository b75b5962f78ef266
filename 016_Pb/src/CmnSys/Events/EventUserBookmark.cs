/*
 * Defines a protobuf-net message for a user bookmark change. It holds the user's id, name and uuid
 * bytes, the client's id, name and IP, a change type, the affected devices as string ids and as
 * Gids, and the bookmark's uuid, gid, name, protection flag and start and end times. Optional
 * scalars and strings keep presence in nullable backing fields, so an explicit default can still
 * be told apart from an unset field. Each of these has a Specified property, and protobuf-net
 * consults it through ShouldSerialize to decide whether to write the field. Message fields use
 * null for absence, repeated fields are read-only lists filled in place, every value setter raises
 * PropertyChanged, and unknown wire fields are kept in the extension object.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events {
    #region Messages

    [global::ProtoBuf.ProtoContract(Name = @"EventUserBookmark")]
    [global::System.Serializable]
    public class EventUserBookmark : global::ProtoBuf.IExtensible, INotifyPropertyChanged  {
      /// <summary>
      /// Null means the field was never set or read. The getter hides this by returning 0, so only
      /// user_idSpecified tells an explicit 0 from an absent value.
      /// </summary>
      private uint? _user_id;

      /// <summary>
      /// FixedSize writes this uint as a four-byte fixed32 value whatever its magnitude, so 1 and
      /// 4000000000 both take four bytes. Tag 1 uses the same encoding in every event message in
      /// this namespace shown here.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public uint user_id {
        get { return _user_id ?? default(uint); }
        // Any assignment, including 0 or the value already held, makes the field present and
        // raises PropertyChanged. There is no equality check.
        set {
          _user_id = value;
          OnPropertyChanged("user_id");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_idSpecified {
        get { return _user_id != null; }
        // The setter acts only when the requested state differs from the current one. Setting true
        // on an absent field stores the getter's 0, and setting false on a present field stores
        // null; the other two cases change nothing. Example: with _user_id null, setting true
        // leaves user_id 0 and the field present, and setting true again keeps 0. This setter
        // never raises PropertyChanged.
        set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net calls ShouldSerialize* to skip the field while it is absent. Reset* follows
      /// the ComponentModel naming convention and clears presence through the Specified setter.
      /// </summary>
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;
        private string _user_name;

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name {
        // Reads return "" when absent, so callers never see null. Assigning null clears presence,
        // while assigning "" marks the field present and sends an empty string.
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
      /// This message-typed field has no Specified pair, so null alone means absent. The getter
      /// returns null rather than an empty instance, so callers must null-check before reading
      /// members.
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

        private DbChangeType? _change_type;

      /// <summary>
      /// TwosComplement writes the enum as a plain varint. When the field is absent, the getter
      /// reports DB_CHANGE_TYPE_UNKNOWN, and that is also the value stored if change_typeSpecified
      /// is set true on an absent field.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public DbChangeType change_type {
        get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
        set {
          _change_type = value;
          OnPropertyChanged("change_type");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool change_typeSpecified {
        get { return _change_type != null; }
        set { if (value == (_change_type == null)) _change_type = value ? change_type : (DbChangeType?)null; }
      }
      private bool ShouldSerializechange_type() => change_typeSpecified;
      private void Resetchange_type() => change_typeSpecified = false;

        /// <summary>
        /// The list is created up front and is read-only, so it is never null. Deserialisation
        /// appends tag-6 strings to it and callers edit it in place, which raises no
        /// PropertyChanged. An empty list writes nothing.
        /// </summary>
        private readonly List<string> _device_ids = new List<string>();

      [global::ProtoBuf.ProtoMember(6, Name = @"device_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<string> device_ids {
        get { return _device_ids; }
      }

        private global::Pb.Legacy.Eagle.Uuid _bookmark_uuid;

      /// <summary>
      /// Obsolete flags any use of this property in code, yet protobuf-net still reads and writes
      /// tag 8. Null means absent, and the tags in this class go from 6 straight to 8.
      /// </summary>
      [System.Obsolete]
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bookmark_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Legacy.Eagle.Uuid bookmark_uuid {
        get { return _bookmark_uuid; }
        set {
          _bookmark_uuid = value;
          OnPropertyChanged("bookmark_uuid");
        }
      }

        private string _bookmark_name;


        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bookmark_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string bookmark_name {
        get => _bookmark_name ?? "";
        set {
          _bookmark_name = value;
          OnPropertyChanged("bookmark_name");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bookmark_nameSpecified {
        get { return _bookmark_name != null; }
        set { if (value == (_bookmark_name == null)) _bookmark_name = value ? bookmark_name : (string)null; }
      }
      private bool ShouldSerializebookmark_name() => bookmark_nameSpecified;
      private void Resetbookmark_name() => bookmark_nameSpecified = false;

        private bool? _bookmark_protected;

      /// <summary>
      /// The bool follows the same presence rule as the other scalars. An explicit false is present
      /// and written, while an absent value also reads false, so only bookmark_protectedSpecified
      /// separates the two cases.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"bookmark_protected", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool bookmark_protected {
        get { return _bookmark_protected ?? default(bool); }
        set {
          _bookmark_protected = value;
          OnPropertyChanged("bookmark_protected");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bookmark_protectedSpecified {
        get { return _bookmark_protected != null; }
        set { if (value == (_bookmark_protected == null)) _bookmark_protected = value ? bookmark_protected : (bool?)null; }
      }
      private bool ShouldSerializebookmark_protected() => bookmark_protectedSpecified;
      private void Resetbookmark_protected() => bookmark_protectedSpecified = false;

        private long? _bookmark_start_time;

      /// <summary>
      /// FixedSize makes this long and bookmark_end_time eight-byte fixed-width values, so negative
      /// numbers cost no more than positive ones. Both getters return 0 when absent, so check the
      /// Specified flags before treating the pair as a time range.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"bookmark_start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public long bookmark_start_time {
        get { return _bookmark_start_time ?? default(long); }
        set {
          _bookmark_start_time = value;
          OnPropertyChanged("bookmark_start_time");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bookmark_start_timeSpecified {
        get { return _bookmark_start_time != null; }
        set { if (value == (_bookmark_start_time == null)) _bookmark_start_time = value ? bookmark_start_time : (long?)null; }
      }
      private bool ShouldSerializebookmark_start_time() => bookmark_start_timeSpecified;
      private void Resetbookmark_start_time() => bookmark_start_timeSpecified = false;

        private long? _bookmark_end_time;

      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"bookmark_end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public long bookmark_end_time {
        get { return _bookmark_end_time ?? default(long); }
        set {
          _bookmark_end_time = value;
          OnPropertyChanged("bookmark_end_time");
        }
      }
      [XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bookmark_end_timeSpecified {
        get { return _bookmark_end_time != null; }
        set { if (value == (_bookmark_end_time == null)) _bookmark_end_time = value ? bookmark_end_time : (long?)null; }
      }
      private bool ShouldSerializebookmark_end_time() => bookmark_end_timeSpecified;
      private void Resetbookmark_end_time() => bookmark_end_timeSpecified = false;

      /// <summary>
      /// This is a second repeated field, tag 13, holding Gid messages. It follows the same rules
      /// as device_ids: never null, filled in place, and no change notification.
      /// </summary>
      private readonly List<global::Pb.CmnSys.Gid> _device_gids = new List<global::Pb.CmnSys.Gid>();

      [global::ProtoBuf.ProtoMember(13, Name = @"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public List<global::Pb.CmnSys.Gid> device_gids
      {
        get { return _device_gids; }
      }
        private global::Pb.CmnSys.Gid _bookmark_gid;

      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"bookmark_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid bookmark_gid {
        get { return _bookmark_gid; }
        set {
          _bookmark_gid = value;
          OnPropertyChanged("bookmark_gid");
        }
      }

        /// <summary>
        /// The ?? null changes nothing, so unlike the strings an absent byte array reads as null,
        /// not empty. An empty array assigned here counts as present and is written. The getter
        /// returns the stored array itself, so changes made to its contents bypass PropertyChanged.
        /// </summary>
        private byte[] _user_uuid;

      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] user_uuid {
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

        private global::Pb.Net.AddrIp _client_ip;


      [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.Net.AddrIp client_ip {
        get { return _client_ip; }
        set {
          _client_ip = value;
          OnPropertyChanged("client_ip");
        }
      }
      /// <summary>
      /// Raised by each value setter with that property's name. Specified setters and list edits
      /// never raise it.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Virtual so a subclass can observe changes. The ?. reads the delegate once and skips the
      /// call when no handler is attached.
      /// </summary>
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Stores fields that protobuf-net meets on the wire but cannot map to a member, so they
      /// survive a read followed by a rewrite.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit IExtensible member. Extensible.GetExtensionObject creates the store through the
      /// ref only when createIfMissing is true; otherwise it may return null when nothing has been
      /// stored.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion
}
