/*
 * Defines three protobuf-net message classes that describe user audit events: an
 * identity-watchlist edit, a reset of unusual-activity learning, and an EOPerformed action. Each
 * class keeps its optional scalar fields in nullable backing fields, so a null value means the
 * field was never set. The public properties fall back to a default when a field is unset. The
 * matching Specified property, together with the private ShouldSerialize and Reset methods, lets
 * serializers that follow those naming patterns skip fields that were never set. Every property
 * setter raises PropertyChanged through the class's OnPropertyChanged. Each class also holds a
 * protobuf extension object, which keeps fields it does not recognise so they survive a
 * read-and-write round trip.
 */
namespace Pb.CmnSys.Events {

    /// <summary>
    /// Message for an edit to an identity watchlist, with protobuf field numbers 1 to 12. Field 11
    /// is a repeated list of AuditValueTrackingEntry items, and field 5 is a nested AddrIp message.
    /// Field 12 is declared after the list but is otherwise an ordinary optional string.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContractAttribute(Name = "EventUserEditIdentityWatchlist")]
    public class EventUserEditIdentityWatchlist : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// A null value here is the only marker of "unset" for user_id. The byte[] fields have no
        /// separate presence flag.
        /// </summary>
        private byte[] _user_id;

        private string _user_name;

        private byte[] _client_id;

        private string _client_name;

        private Pb.Net.AddrIp _client_ip;

        private byte[] _watchlist_id;

        private byte[] _face_id;

        /// <summary>
        /// Nullable, so that an explicit 0 can be told apart from "never set". The change_type
        /// getter alone cannot show this, because it returns 0 in both cases.
        /// </summary>
        private System.Nullable<int> _change_type;

        private string _watchlist_name;

        private string _watch_name;

        /// <summary>
        /// Readonly and created at construction, so the list is never null. A deserializer fills
        /// this same instance rather than replacing it.
        /// </summary>
        private readonly System.Collections.Generic.List<AuditValueTrackingEntry> _changed_values_list = new System.Collections.Generic.List<AuditValueTrackingEntry>();

        private string _old_watchlist_name;

        /// <summary>
        /// Starts as null and is only created by GetExtensionObject when createIfMissing is true,
        /// typically when unknown fields must be stored.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public EventUserEditIdentityWatchlist() {
        }

        /// <summary>
        /// Optional bytes field 1. IsRequired = false means that an unset value is simply left out
        /// of the output.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "user_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] user_id {
            get {
                // The ?? null fallback changes nothing, so callers get null when unset. When set,
                // they get the stored array itself, so changing its bytes changes this message.
                return this._user_id ?? ((byte[])(null));
            }
            set {
                // Stores null as well, which makes the field unset again and makes
                // user_idSpecified false.
                this._user_id = value;
                // Raised on every assignment, even when the new value equals the old one.
                this.OnPropertyChanged("user_id");
            }
        }

        /// <summary>
        /// Presence flag, hidden from XML serialization and from property browsers. It is derived
        /// from the backing field and not stored separately.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get {
                return this._user_id != null;
            }
            set {
                // Acts only when the request differs from the current state: asking for true while
                // the field is unset, or for false while it is set. In all other cases the call
                // does nothing.
                if ((value == (this._user_id == null))) {
                    // Setting false while a value is present clears the field to null. This path
                    // does not raise PropertyChanged.
                    this._user_id = value ? this.user_id : ((byte[])(null));
                }
            }
        }

        /// <summary>
        /// Private, so it is reached only by reflection on its name. Serializers that follow the
        /// ShouldSerialize pattern use it to skip user_id when it is unset.
        /// </summary>
        private bool ShouldSerializeuser_id() {
            return user_idSpecified;
        }

        /// <summary>
        /// Companion to ShouldSerializeuser_id for the Reset naming pattern. It clears the field
        /// through the Specified setter, so no change notification is raised.
        /// </summary>
        private void Resetuser_id() {
            user_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "user_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // An unset name reads as "", so readers never get null. Use user_nameSpecified to
                // tell an unset name from one that was set to "".
                return this._user_name ?? "";
            }
            set {
                this._user_name = value;
                this.OnPropertyChanged("user_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get {
                return this._user_name != null;
            }
            set {
                if ((value == (this._user_name == null))) {
                    // Example: with _user_name null, setting user_nameSpecified = true stores the
                    // getter's "" fallback. The flag then reads true and the field is written as
                    // an empty string.
                    this._user_name = value ? this.user_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeuser_name() {
            return user_nameSpecified;
        }

        private void Resetuser_name() {
            user_nameSpecified = false;
        }

        /// <summary>
        /// Optional bytes field 3. Its get, set and Specified rules are the same as for user_id.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "client_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] client_id {
            get {
                return this._client_id ?? ((byte[])(null));
            }
            set {
                this._client_id = value;
                this.OnPropertyChanged("client_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get {
                return this._client_id != null;
            }
            set {
                if ((value == (this._client_id == null))) {
                    this._client_id = value ? this.client_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeclient_id() {
            return client_idSpecified;
        }

        private void Resetclient_id() {
            client_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "client_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string client_name {
            get {
                // Same "" fallback as user_name. The Specified flag below is the only way to see
                // whether a value was really supplied.
                return this._client_name ?? "";
            }
            set {
                this._client_name = value;
                this.OnPropertyChanged("client_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get {
                return this._client_name != null;
            }
            set {
                if ((value == (this._client_name == null))) {
                    this._client_name = value ? this.client_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeclient_name() {
            return client_nameSpecified;
        }

        private void Resetclient_name() {
            client_nameSpecified = false;
        }

        /// <summary>
        /// Field 5 is a nested message with no Specified flag. Null means absent, and
        /// DefaultValue(null) marks null as the default for component-model and XML serializers.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "client_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public Pb.Net.AddrIp client_ip {
            get {
                // Returns the stored instance, so changes made through it are not reported by
                // PropertyChanged on this class.
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }

        /// <summary>
        /// Optional bytes field 6. It follows the same null-means-unset rule as the other byte[]
        /// fields.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "watchlist_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] watchlist_id {
            get {
                return this._watchlist_id ?? ((byte[])(null));
            }
            set {
                this._watchlist_id = value;
                this.OnPropertyChanged("watchlist_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool watchlist_idSpecified {
            get {
                return this._watchlist_id != null;
            }
            set {
                if ((value == (this._watchlist_id == null))) {
                    this._watchlist_id = value ? this.watchlist_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializewatchlist_id() {
            return watchlist_idSpecified;
        }

        private void Resetwatchlist_id() {
            watchlist_idSpecified = false;
        }

        /// <summary>
        /// Optional bytes field 7. It follows the same pattern as watchlist_id.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "face_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] face_id {
            get {
                return this._face_id ?? ((byte[])(null));
            }
            set {
                this._face_id = value;
                this.OnPropertyChanged("face_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool face_idSpecified {
            get {
                return this._face_id != null;
            }
            set {
                if ((value == (this._face_id == null))) {
                    this._face_id = value ? this.face_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeface_id() {
            return face_idSpecified;
        }

        private void Resetface_id() {
            face_idSpecified = false;
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. A negative value therefore takes ten
        /// bytes on the wire, while small positive values take one or two.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "change_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int change_type {
            get {
                // Unset reads as 0, the same as an explicit 0. Check change_typeSpecified when the
                // difference matters.
                return this._change_type ?? ((int)(default(int)));
            }
            set {
                this._change_type = value;
                this.OnPropertyChanged("change_type");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified {
            get {
                return this._change_type != null;
            }
            set {
                if ((value == (this._change_type == null))) {
                    // Example: with _change_type null, setting change_typeSpecified = true stores
                    // the getter's 0. The field then counts as set and is written as 0.
                    this._change_type = value ? this.change_type : ((int?)(null));
                }
            }
        }

        /// <summary>
        /// Lets pattern-aware serializers skip field 8 entirely when it was never assigned.
        /// </summary>
        private bool ShouldSerializechange_type() {
            return change_typeSpecified;
        }

        private void Resetchange_type() {
            change_typeSpecified = false;
        }

        /// <summary>
        /// Optional string field 9. It follows the same "" fallback and Specified rules as
        /// user_name.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "watchlist_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string watchlist_name {
            get {
                return this._watchlist_name ?? "";
            }
            set {
                this._watchlist_name = value;
                this.OnPropertyChanged("watchlist_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool watchlist_nameSpecified {
            get {
                return this._watchlist_name != null;
            }
            set {
                if ((value == (this._watchlist_name == null))) {
                    this._watchlist_name = value ? this.watchlist_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializewatchlist_name() {
            return watchlist_nameSpecified;
        }

        private void Resetwatchlist_name() {
            watchlist_nameSpecified = false;
        }

        /// <summary>
        /// Optional string field 10. Its behaviour is the same as watchlist_name.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "watch_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string watch_name {
            get {
                return this._watch_name ?? "";
            }
            set {
                this._watch_name = value;
                this.OnPropertyChanged("watch_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool watch_nameSpecified {
            get {
                return this._watch_name != null;
            }
            set {
                if ((value == (this._watch_name == null))) {
                    this._watch_name = value ? this.watch_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializewatch_name() {
            return watch_nameSpecified;
        }

        private void Resetwatch_name() {
            watch_nameSpecified = false;
        }

        /// <summary>
        /// Repeated field 11 with no Specified flag and no ShouldSerialize method. An empty list
        /// writes no entries, and reading appends entries to the existing list.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(11, Name = "changed_values_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list {
            get {
                // Getter only: callers change the contents in place. Adding or removing entries
                // raises no PropertyChanged, because the notification is tied to property setters.
                return this._changed_values_list;
            }
        }

        /// <summary>
        /// Optional string field 12. It follows the same "" fallback and Specified rules as the
        /// other strings.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = "old_watchlist_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string old_watchlist_name {
            get {
                return this._old_watchlist_name ?? "";
            }
            set {
                this._old_watchlist_name = value;
                this.OnPropertyChanged("old_watchlist_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool old_watchlist_nameSpecified {
            get {
                return this._old_watchlist_name != null;
            }
            set {
                if ((value == (this._old_watchlist_name == null))) {
                    // Example: clearing with old_watchlist_nameSpecified = false while a value is
                    // set stores null, so the getter then returns "" again.
                    this._old_watchlist_name = value ? this.old_watchlist_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeold_watchlist_name() {
            return old_watchlist_nameSpecified;
        }

        private void Resetold_watchlist_name() {
            old_watchlist_nameSpecified = false;
        }

        /// <summary>
        /// Raised by every property setter in this class. The Specified setters, Reset methods and
        /// list changes do not raise it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                // Runs synchronously on the thread that made the assignment, passing the property
                // name as given by the setter.
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls.
        /// Extensible.GetExtensionObject creates the store in extensionObject only when
        /// createIfMissing is true; otherwise it returns the current value, which may be null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message for a reset of unusual-activity learning, with fields 1 to 7. Unlike the other two
    /// classes, its user_id is a number rather than bytes, and client_ip is field 7 rather than 5.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContractAttribute(Name = "EventUserUnusualActivityLearningReset")]
    public class EventUserUnusualActivityLearningReset : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {

        /// <summary>
        /// Nullable uint, so an unset user_id can be told apart from an explicit 0.
        /// </summary>
        private System.Nullable<uint> _user_id;

        private string _user_name;

        private byte[] _client_id;

        private string _client_name;

        private string _device_name;

        /// <summary>
        /// Bytes field 6. Like every byte[] field here, null is its only "unset" marker.
        /// </summary>
        private byte[] _user_uuid;

        private Pb.Net.AddrIp _client_ip;

        private ProtoBuf.IExtension extensionObject;

        public EventUserUnusualActivityLearningReset() {
        }

        /// <summary>
        /// FixedSize encodes the uint as fixed32, always four bytes of payload whatever the value,
        /// unlike the varint used for the int fields in the other classes.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "user_id", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint user_id {
            get {
                // Unset reads as 0. Use user_idSpecified to tell it apart from a stored 0.
                return this._user_id ?? ((uint)(default(uint)));
            }
            set {
                this._user_id = value;
                this.OnPropertyChanged("user_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get {
                return this._user_id != null;
            }
            set {
                if ((value == (this._user_id == null))) {
                    // Example: with _user_id null, setting user_idSpecified = true stores the
                    // getter's 0u, so the field counts as set and is written as four zero bytes.
                    this._user_id = value ? this.user_id : ((uint?)(null));
                }
            }
        }

        /// <summary>
        /// Pattern-based skip for field 1 when it is unset.
        /// </summary>
        private bool ShouldSerializeuser_id() {
            return user_idSpecified;
        }

        /// <summary>
        /// Clears user_id without raising PropertyChanged.
        /// </summary>
        private void Resetuser_id() {
            user_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "user_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // Same "" fallback as the other string fields, with user_nameSpecified giving the
                // real presence.
                return this._user_name ?? "";
            }
            set {
                this._user_name = value;
                this.OnPropertyChanged("user_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get {
                return this._user_name != null;
            }
            set {
                if ((value == (this._user_name == null))) {
                    this._user_name = value ? this.user_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeuser_name() {
            return user_nameSpecified;
        }

        private void Resetuser_name() {
            user_nameSpecified = false;
        }

        /// <summary>
        /// Optional bytes field 3, the same as client_id in the other classes.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "client_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] client_id {
            get {
                return this._client_id ?? ((byte[])(null));
            }
            set {
                this._client_id = value;
                this.OnPropertyChanged("client_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get {
                return this._client_id != null;
            }
            set {
                if ((value == (this._client_id == null))) {
                    this._client_id = value ? this.client_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeclient_id() {
            return client_idSpecified;
        }

        private void Resetclient_id() {
            client_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "client_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string client_name {
            get {
                // Unset reads as "". Check client_nameSpecified for presence.
                return this._client_name ?? "";
            }
            set {
                this._client_name = value;
                this.OnPropertyChanged("client_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get {
                return this._client_name != null;
            }
            set {
                if ((value == (this._client_name == null))) {
                    this._client_name = value ? this.client_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeclient_name() {
            return client_nameSpecified;
        }

        private void Resetclient_name() {
            client_nameSpecified = false;
        }

        /// <summary>
        /// String field 5, found only in this class. It follows the same "" fallback and Specified
        /// rules.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "device_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string device_name {
            get {
                return this._device_name ?? "";
            }
            set {
                this._device_name = value;
                this.OnPropertyChanged("device_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool device_nameSpecified {
            get {
                return this._device_name != null;
            }
            set {
                if ((value == (this._device_name == null))) {
                    // Setting false while a name is present clears it to null, so the field is
                    // then left out of serialized output.
                    this._device_name = value ? this.device_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializedevice_name() {
            return device_nameSpecified;
        }

        private void Resetdevice_name() {
            device_nameSpecified = false;
        }

        /// <summary>
        /// Optional bytes field 6. The getter returns the stored array or null, never a copy.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "user_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid {
            get {
                return this._user_uuid ?? ((byte[])(null));
            }
            set {
                this._user_uuid = value;
                this.OnPropertyChanged("user_uuid");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified {
            get {
                return this._user_uuid != null;
            }
            set {
                if ((value == (this._user_uuid == null))) {
                    this._user_uuid = value ? this.user_uuid : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeuser_uuid() {
            return user_uuidSpecified;
        }

        private void Resetuser_uuid() {
            user_uuidSpecified = false;
        }

        /// <summary>
        /// Nested AddrIp at field number 7 here, while the other two classes use 5. Code that
        /// copies between these messages must map by property, not by field number.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "client_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public Pb.Net.AddrIp client_ip {
            get {
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }

        /// <summary>
        /// Raised by each of the seven property setters on every assignment.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            // Local copy guards against the handler list changing between the check and the call.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Same extension hook as in the other classes. Unknown fields read into this message are
        /// held in extensionObject.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message for an EOPerformed event with six fields: byte[] user and client ids, string names,
    /// the nested client address and an int action.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContractAttribute(Name = "EventUserEOPerformed")]
    public class EventUserEOPerformed : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {

        private byte[] _user_id;

        private string _user_name;

        private byte[] _client_id;

        private string _client_name;

        private Pb.Net.AddrIp _client_ip;

        /// <summary>
        /// Nullable, so that an explicit 0 is kept apart from an action that was never set.
        /// </summary>
        private System.Nullable<int> _action;

        private ProtoBuf.IExtension extensionObject;

        public EventUserEOPerformed() {
        }

        /// <summary>
        /// Optional bytes field 1, a raw byte identifier here, like in the watchlist edit event.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "user_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] user_id {
            get {
                // Returns null when unset, otherwise the stored array itself.
                return this._user_id ?? ((byte[])(null));
            }
            set {
                this._user_id = value;
                this.OnPropertyChanged("user_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get {
                return this._user_id != null;
            }
            set {
                if ((value == (this._user_id == null))) {
                    this._user_id = value ? this.user_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeuser_id() {
            return user_idSpecified;
        }

        private void Resetuser_id() {
            user_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "user_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // Unset reads as "". Use user_nameSpecified to check presence.
                return this._user_name ?? "";
            }
            set {
                this._user_name = value;
                this.OnPropertyChanged("user_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get {
                return this._user_name != null;
            }
            set {
                if ((value == (this._user_name == null))) {
                    this._user_name = value ? this.user_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeuser_name() {
            return user_nameSpecified;
        }

        private void Resetuser_name() {
            user_nameSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "client_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] client_id {
            get {
                // Same null-means-unset rule as user_id.
                return this._client_id ?? ((byte[])(null));
            }
            set {
                this._client_id = value;
                this.OnPropertyChanged("client_id");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get {
                return this._client_id != null;
            }
            set {
                if ((value == (this._client_id == null))) {
                    this._client_id = value ? this.client_id : ((byte[])(null));
                }
            }
        }

        private bool ShouldSerializeclient_id() {
            return client_idSpecified;
        }

        private void Resetclient_id() {
            client_idSpecified = false;
        }

        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "client_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string client_name {
            get {
                // Unset reads as "", with client_nameSpecified giving presence.
                return this._client_name ?? "";
            }
            set {
                this._client_name = value;
                this.OnPropertyChanged("client_name");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get {
                return this._client_name != null;
            }
            set {
                if ((value == (this._client_name == null))) {
                    this._client_name = value ? this.client_name : ((string)(null));
                }
            }
        }

        private bool ShouldSerializeclient_name() {
            return client_nameSpecified;
        }

        private void Resetclient_name() {
            client_nameSpecified = false;
        }

        /// <summary>
        /// Nested message at field 5. Null means absent; there is no Specified flag.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "client_ip", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public Pb.Net.AddrIp client_ip {
            get {
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }

        /// <summary>
        /// Signed int written as a plain varint, as change_type is in the watchlist class. A
        /// negative action costs ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "action", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int action {
            get {
                // Unset reads as 0, which cannot be told apart from an explicit 0 without
                // actionSpecified.
                return this._action ?? ((int)(default(int)));
            }
            set {
                this._action = value;
                this.OnPropertyChanged("action");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool actionSpecified {
            get {
                return this._action != null;
            }
            set {
                if ((value == (this._action == null))) {
                    // Example: with _action null, setting actionSpecified = true stores 0. Setting
                    // it false while an action is stored clears it to null without a change
                    // notification.
                    this._action = value ? this.action : ((int?)(null));
                }
            }
        }

        /// <summary>
        /// Lets pattern-aware serializers omit field 6 when no action was assigned.
        /// </summary>
        private bool ShouldSerializeaction() {
            return actionSpecified;
        }

        /// <summary>
        /// Clears action through the Specified setter, so listeners are not notified.
        /// </summary>
        private void Resetaction() {
            actionSpecified = false;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared notification path for this class's six property setters.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Creates the extension store only when asked to, so messages without unknown fields keep
        /// extensionObject null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
