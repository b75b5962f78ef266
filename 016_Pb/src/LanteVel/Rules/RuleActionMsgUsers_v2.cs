/*
 * Carries the same server, user and group fields as RuleActionMsgUsers and adds an optional flag
 * in field 4. Each optional field keeps its presence in a nullable or reference backing field. The
 * Specified properties read that presence, and protobuf-net checks it through the ShouldSerialize
 * methods before writing. Setters on the scalar properties raise PropertyChanged; edits to the
 * lists do not.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionMsgUsers_v2")]
    public class RuleActionMsgUsers_v2 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _server_uuid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_uuid
        {
            get { return _server_uuid; }
            set { _server_uuid = value; OnPropertyChanged("server_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_uuidSpecified
        {
            get => _server_uuid != null;
            set
            {
                if (value == (_server_uuid == null))
                    _server_uuid = value ? this.server_uuid : null;
            }
        }
        private bool ShouldSerializeserver_uuid() => server_uuidSpecified;
        private void Resetserver_uuid() => server_uuidSpecified = false;

        /// <summary>
        /// Repeated field 2. With no setter, protobuf-net appends into this existing list when
        /// reading, and list edits raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _user_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> user_ids => _user_ids;

        private readonly global::System.Collections.Generic.List<byte[]> _group_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> group_ids => _group_ids;

        /// <summary>
        /// Null keeps field 4 off the wire, and the getter then reports false. Callers must read
        /// execute_for_offline_usersSpecified to tell an unset flag from an explicit false; an
        /// explicit false is still written, because presence is tracked separately from the value.
        /// </summary>
        private bool? _execute_for_offline_users = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"execute_for_offline_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool execute_for_offline_users
        {
            get => _execute_for_offline_users ?? default(bool);
            set { _execute_for_offline_users = value; OnPropertyChanged("execute_for_offline_users"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool execute_for_offline_usersSpecified
        {
            get => _execute_for_offline_users != null;
            // Acts only when the requested state differs from the current one. Turning it on while
            // unset stores false, the getter's fallback. Turning it off while set drops the value
            // back to null. A request that matches the current state leaves the field alone.
            set
            {
                if (value == (_execute_for_offline_users == null))
                    _execute_for_offline_users = value ? this.execute_for_offline_users : (bool?)null;
            }
        }
        /// <summary>
        /// Lets the serializer skip field 4 whenever the backing value is null.
        /// </summary>
        private bool ShouldSerializeexecute_for_offline_users() => execute_for_offline_usersSpecified;
        private void Resetexecute_for_offline_users() => execute_for_offline_usersSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
