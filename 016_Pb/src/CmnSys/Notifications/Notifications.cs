/*
 * Defines protobuf-net message contracts for notifications: database scheduler changes, directory
 * view closes and updates, shared view updates, collaboration requests and responses, discovered
 * devices, and license states. Each class only holds data and does not call the others, apart from
 * NotificationUserMessage, whose two nested message types are its payloads. Optional scalar,
 * string and byte-array fields keep presence in a nullable backing field, with a Specified
 * property and ShouldSerialize/Reset methods that protobuf-net consults. Nested messages use null
 * for absence, and repeated fields are read-only lists that are filled in place. Every class
 * raises PropertyChanged from its property setters and keeps a lazily created extension object for
 * fields it does not recognise.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Notifications
{
    /// <summary>
    /// Carries an optional enum change kind and an optional byte-array id as fields 1 and 2; either
    /// one may be missing on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationDbScheduler")]
    public class NotificationDbScheduler : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Null means the field was never set or was absent from the decoded message; the public
        /// getter hides that difference, so code that needs it must read db_change_typeSpecified.
        /// </summary>
        private DbChangeType? _db_change_type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint, so a negative value
        /// would take the full ten bytes; field number 1 must stay stable for existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"db_change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType db_change_type
        {
            // An unset field reads as DB_CHANGE_TYPE_UNKNOWN, so reading the getter alone cannot
            // tell "unknown" from "not sent".
            get { return _db_change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set 
            {
                // Any assignment, including DB_CHANGE_TYPE_UNKNOWN, marks the field present so it
                // is written, and the event fires even when the value is unchanged.
                _db_change_type = value;
                OnPropertyChanged("db_change_type");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool db_change_typeSpecified
        {
            // Presence means a non-null backing field, not a value other than the default.
            get { return _db_change_type != null; }
            // Acts only when the requested state differs from the current one. Example: when the
            // field is null, setting true gives true == true, so the field takes the getter's
            // fallback DB_CHANGE_TYPE_UNKNOWN and becomes present. Setting false on a present
            // field clears it. Setting true again on a present field changes nothing and keeps its
            // value. This setter raises no PropertyChanged.
            set { if (value == (_db_change_type == null)) _db_change_type = value ? db_change_type : (DbChangeType?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention before writing field 1, so an absent field
        /// is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializedb_change_type() { return db_change_typeSpecified; }
        /// <summary>
        /// Clears through the Specified setter, so it follows that setter's rules and raises no
        /// change event.
        /// </summary>
        private void Resetdb_change_type() { db_change_typeSpecified = false; }
        
        private byte[] _schedule_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"schedule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] schedule_id
        {
            // The null fallback changes nothing: an absent id reads as null, not as an empty
            // array.
            get { return _schedule_id ?? (byte[])null; }
            set 
            {
                // Assigning null clears presence, because presence for this field is only the null
                // check on the backing field. The array is stored by reference, so later edits to
                // it by the caller show up here.
                _schedule_id = value;
                OnPropertyChanged("schedule_id");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool schedule_idSpecified
        {
            get { return _schedule_id != null; }
            // Because the getter returns null when absent, setting true on an absent id leaves the
            // field null. Presence for a byte array comes only from assigning a non-null array,
            // even an empty one, which is then written as a zero-length field.
            set { if (value == (_schedule_id == null)) _schedule_id = value ? schedule_id : (byte[])null; }
        }
        private bool ShouldSerializeschedule_id() { return schedule_idSpecified; }
        private void Resetschedule_id() { schedule_idSpecified = false; }
        /// <summary>
        /// Created on first demand by GetExtensionObject. protobuf-net keeps unrecognised fields
        /// from decoded data here so they can be written back out.
        /// </summary>
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends the literal property name to subscribers. The string must match the property name
        /// exactly, or data bindings listening for that name will not refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible. With
        /// createIfMissing false it can return null when no extension data has been stored yet.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Wraps a single directory ViewClosed message as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationDirectoryViewClosed")]
    public class NotificationDirectoryViewClosed : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        private global::Pb.CmnSys.Directory.ViewClosed _viewClosed;
        /// <summary>
        /// DefaultValue(null) together with a reference type means a null payload is simply not
        /// written, so no Specified flag is needed for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viewClosed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Directory.ViewClosed viewClosed
        {
            get { return _viewClosed; }
            set 
            {
                // Replacing the reference raises PropertyChanged, but changes made inside the
                // existing ViewClosed object are not reported by this class.
                _viewClosed = value;
                OnPropertyChanged("viewClosed");
            }
        }
        /// <summary>
        /// Holds unknown fields for this message, separately from any extension data inside the
        /// nested ViewClosed.
        /// </summary>
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Wraps a single directory ViewUpdate message as field 1, with the same null-means-absent rule
    /// as the closed notification.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationDirectoryViewUpdated")]
    public class NotificationDirectoryViewUpdated : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        private global::Pb.CmnSys.Directory.ViewUpdate _viewUpdate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viewUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Directory.ViewUpdate viewUpdate
        {
            get { return _viewUpdate; }
            set 
            {
                // Stored by reference and not copied, so the caller and this message share the
                // same ViewUpdate instance.
                _viewUpdate = value;
                OnPropertyChanged("viewUpdate");
            }
        }
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       // Runs synchronously on the thread that assigned the property, so handlers should expect
       // the setter's thread.
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Extension storage follows the same lazy creation as in the other messages.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a session id, a nested GuiOperation and the state sequence number it was applied to,
    /// as fields 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationSharedViewUpdate")]
    public class NotificationSharedViewUpdate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _session_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_id
        {
            // Reads null when no session id was set or decoded.
            get { return _session_id ?? (byte[])null; }
            set 
            {
                _session_id = value;
                OnPropertyChanged("session_id");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool session_idSpecified
        {
            get { return _session_id != null; }
            // As with the other byte arrays, setting true on a null id leaves it null; only
            // assigning an array makes it present.
            set { if (value == (_session_id == null)) _session_id = value ? session_id : (byte[])null; }
        }
        private bool ShouldSerializesession_id() { return session_idSpecified; }
        private void Resetsession_id() { session_idSpecified = false; }
        
        /// <summary>
        /// A null operation is omitted from the output; there is no Specified flag for it.
        /// </summary>
        private global::Pb.CmnSys.SavedViews.StateChange.GuiOperation _update;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.SavedViews.StateChange.GuiOperation update
        {
            get { return _update; }
            set 
            {
                _update = value;
                OnPropertyChanged("update");
            }
        }
        
        /// <summary>
        /// The nullable ulong lets a sequence of 0 be sent explicitly, which differs from not
        /// sending the field.
        /// </summary>
        private ulong? _state_sequence_applied_to;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state_sequence_applied_to", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong state_sequence_applied_to
        {
            // Reads 0 when absent. Example: a freshly created message returns 0 here while
            // state_sequence_applied_toSpecified is false, so nothing is written for field 3.
            get { return _state_sequence_applied_to ?? default(ulong); }
            set 
            {
                // Assigning any value, even 0, makes field 3 present so it is serialized.
                _state_sequence_applied_to = value;
                OnPropertyChanged("state_sequence_applied_to");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool state_sequence_applied_toSpecified
        {
            get { return _state_sequence_applied_to != null; }
            // Example: on a new instance, setting true compares true with (null == null), which is
            // true, so the field becomes 0 and is written. Setting false afterwards compares false
            // with false and clears it to null.
            set { if (value == (_state_sequence_applied_to == null)) _state_sequence_applied_to = value ? state_sequence_applied_to : (ulong?)null; }
        }
        /// <summary>
        /// Keeps field 3 out of the output whenever the backing field is null.
        /// </summary>
        private bool ShouldSerializestate_sequence_applied_to() { return state_sequence_applied_toSpecified; }
        private void Resetstate_sequence_applied_to() { state_sequence_applied_toSpecified = false; }
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Holds either a collaboration request (field 101) or a response (field 102). Both properties
    /// are independent, so setting one does not clear the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationUserMessage")]
    public class NotificationUserMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        private NotificationUserMessage.CollaborationRequestMessage _collaboration_request = null;
        /// <summary>
        /// Field number 101 is what appears on the wire; the nested message is written
        /// length-prefixed and skipped when null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"collaboration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationUserMessage.CollaborationRequestMessage collaboration_request
        {
            get { return _collaboration_request; }
            set
            {
                // Replacing the request raises PropertyChanged on this outer message only; edits
                // inside the nested request notify that object's own subscribers.
                _collaboration_request = value;
                OnPropertyChanged("collaboration_request");
            }
        }
        
        private NotificationUserMessage.CollaborationResponseMessage _collaboration_response;
        /// <summary>
        /// Field 102 is skipped when null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"collaboration_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationUserMessage.CollaborationResponseMessage collaboration_response
        {
            get { return _collaboration_response; }
            set 
            {
                _collaboration_response = value;
                OnPropertyChanged("collaboration_response");
            }
        }
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the two outer properties reach this method; nested message changes do not bubble up
        /// to it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields beside 101 and 102 in a decoded message are kept here.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);


        /// <summary>
        /// Collaboration request payload with seven optional fields: strings, two Gid references
        /// and a client id byte array.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollaborationRequestMessage")]
        public class CollaborationRequestMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {

            /// <summary>
            /// Null marks the text as absent; the getter turns that into an empty string.
            /// </summary>
            private string _message;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string message
            {
                // Absent text reads as "", so callers never get null from this getter even though
                // null is stored.
                get { return _message ?? ""; }
                set 
                {
                    // Assigning null clears presence; assigning "" marks it present and writes an
                    // empty string.
                    _message = value;
                    OnPropertyChanged("message");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool messageSpecified
            {
                get { return _message != null; }
                // Example: with the field null, setting true stores the getter's "" so the field
                // becomes present and is written as a zero-length string. Setting false on a
                // present string clears it whatever its text.
                set { if (value == (_message == null)) _message = value ? message : (string)null; }
            }
            /// <summary>
            /// The message text is written only when the backing string is non-null.
            /// </summary>
            private bool ShouldSerializemessage() { return messageSpecified; }
            private void Resetmessage() { messageSpecified = false; }
            
            private string _saved_view_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string saved_view_name
            {
                // The name reads as "" when absent, the same fallback as the message text.
                get { return _saved_view_name ?? ""; }
                set 
                {
                    _saved_view_name = value;
                    OnPropertyChanged("saved_view_name");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool saved_view_nameSpecified
            {
                get { return _saved_view_name != null; }
                // Follows the same transition rules as messageSpecified, including the "" fill on
                // enabling.
                set { if (value == (_saved_view_name == null)) _saved_view_name = value ? saved_view_name : (string)null; }
            }
            private bool ShouldSerializesaved_view_name() { return saved_view_nameSpecified; }
            private void Resetsaved_view_name() { saved_view_nameSpecified = false; }
            
            /// <summary>
            /// Gid is a reference type here, so null means absent and no Specified flag exists.
            /// </summary>
            private Gid _shared_view_session_gid;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shared_view_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Gid shared_view_session_gid
            {
                get { return _shared_view_session_gid; }
                set 
                {
                    _shared_view_session_gid = value;
                    OnPropertyChanged("shared_view_session_gid");
                }
            }
            
            /// <summary>
            /// Stored independently of shared_view_session_gid; nothing in this class relates the
            /// two Gids.
            /// </summary>
            private Gid _requesting_login_session;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"requesting_login_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Gid requesting_login_session
            {
                get { return _requesting_login_session; }
                set 
                {
                    _requesting_login_session = value;
                    OnPropertyChanged("requesting_login_session");
                }
            }
            
            /// <summary>
            /// Byte-array id follows the null-means-absent rule, with no empty-array fallback.
            /// </summary>
            private byte[] _requesting_client_id;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"requesting_client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] requesting_client_id
            {
                get { return _requesting_client_id ?? (byte[])null; }
                set 
                {
                    _requesting_client_id = value;
                    OnPropertyChanged("requesting_client_id");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool requesting_client_idSpecified
            {
                get { return _requesting_client_id != null; }
                // Enabling presence on a null client id has no effect, because the getter supplies
                // null.
                set { if (value == (_requesting_client_id == null)) _requesting_client_id = value ? requesting_client_id : (byte[])null; }
            }
            private bool ShouldSerializerequesting_client_id() { return requesting_client_idSpecified; }
            private void Resetrequesting_client_id() { requesting_client_idSpecified = false; }
            
            private string _requesting_user_name;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"requesting_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string requesting_user_name
            {
                // Absent user name reads as "".
                get { return _requesting_user_name ?? ""; }
                set 
                {
                    _requesting_user_name = value;
                    OnPropertyChanged("requesting_user_name");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool requesting_user_nameSpecified
            {
                get { return _requesting_user_name != null; }
                // Enabling presence on an absent user name stores "" and makes field 6 present.
                set { if (value == (_requesting_user_name == null)) _requesting_user_name = value ? requesting_user_name : (string)null; }
            }
            private bool ShouldSerializerequesting_user_name() { return requesting_user_nameSpecified; }
            private void Resetrequesting_user_name() { requesting_user_nameSpecified = false; }
            
            private string _requesting_machine_name;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"requesting_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string requesting_machine_name
            {
                // Absent machine name reads as "".
                get { return _requesting_machine_name ?? ""; }
                set 
                {
                    _requesting_machine_name = value;
                    OnPropertyChanged("requesting_machine_name");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool requesting_machine_nameSpecified
            {
                get { return _requesting_machine_name != null; }
                // Follows the same presence transitions as the other string fields in this
                // request.
                set { if (value == (_requesting_machine_name == null)) _requesting_machine_name = value ? requesting_machine_name : (string)null; }
            }
            private bool ShouldSerializerequesting_machine_name() { return requesting_machine_nameSpecified; }
            private void Resetrequesting_machine_name() { requesting_machine_nameSpecified = false; }
            /// <summary>
            /// Extension storage for the nested request, separate from the outer
            /// NotificationUserMessage.
            /// </summary>
            private IExtension extensionObject;

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
           // Raised for each of the seven property setters but not for the Specified setters.
           if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      
        /// <summary>
        /// Collaboration response payload: an optional accepted flag, two Gid references, a client
        /// id and two strings, as fields 1 to 6.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollaborationResponseMessage")]
        public class CollaborationResponseMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            
            /// <summary>
            /// The nullable bool lets an explicit false be told apart from an absent answer.
            /// </summary>
            private bool? _accepted;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool accepted
            {
                // Absent reads as false, so a missing answer and an explicit false look the same
                // unless acceptedSpecified is checked.
                get { return _accepted ?? default(bool); }
                set 
                {
                    // Assigning false still marks field 1 present and writes it.
                    _accepted = value;
                    OnPropertyChanged("accepted");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool acceptedSpecified
            {
                get { return _accepted != null; }
                // Example: on a new response, setting true stores false (the getter's fallback)
                // and marks the field present. Setting false then clears it back to absent.
                // Neither step raises PropertyChanged.
                set { if (value == (_accepted == null)) _accepted = value ? accepted : (bool?)null; }
            }
            private bool ShouldSerializeaccepted() { return acceptedSpecified; }
            private void Resetaccepted() { acceptedSpecified = false; }
            
            /// <summary>
            /// Null Gid is omitted from the output; the field number here is 2, not the 3 used in
            /// the request.
            /// </summary>
            private Gid _shared_view_session_gid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shared_view_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Gid shared_view_session_gid
            {
                get { return _shared_view_session_gid; }
                set 
                {
                    _shared_view_session_gid = value;
                    OnPropertyChanged("shared_view_session_gid");
                }
            }
            
            /// <summary>
            /// Independent of the session Gid above; no checks link them.
            /// </summary>
            private Gid _responding_login_session;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"responding_login_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Gid responding_login_session
            {
                get { return _responding_login_session; }
                set 
                {
                    _responding_login_session = value;
                    OnPropertyChanged("responding_login_session");
                }
            }
            
            /// <summary>
            /// Byte-array id kept as given, null meaning absent.
            /// </summary>
            private byte[] _responding_client_id;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"responding_client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] responding_client_id
            {
                get { return _responding_client_id ?? (byte[])null; }
                set 
                {
                    _responding_client_id = value;
                    OnPropertyChanged("responding_client_id");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool responding_client_idSpecified
            {
                get { return _responding_client_id != null; }
                // Setting true when the id is null leaves it null, as for the other byte arrays.
                set { if (value == (_responding_client_id == null)) _responding_client_id = value ? responding_client_id : (byte[])null; }
            }
            private bool ShouldSerializeresponding_client_id() { return responding_client_idSpecified; }
            private void Resetresponding_client_id() { responding_client_idSpecified = false; }
            
            private string _responding_user_name;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"responding_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string responding_user_name
            {
                // Absent user name reads as "".
                get { return _responding_user_name ?? ""; }
                set 
                {
                    _responding_user_name = value;
                    OnPropertyChanged("responding_user_name");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool responding_user_nameSpecified
            {
                get { return _responding_user_name != null; }
                // Enabling presence on an absent name stores "" so field 5 is written empty.
                set { if (value == (_responding_user_name == null)) _responding_user_name = value ? responding_user_name : (string)null; }
            }
            private bool ShouldSerializeresponding_user_name() { return responding_user_nameSpecified; }
            private void Resetresponding_user_name() { responding_user_nameSpecified = false; }
            
            private string _responding_machine_name;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"responding_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string responding_machine_name
            {
                // Absent machine name reads as "".
                get { return _responding_machine_name ?? ""; }
                set 
                {
                    _responding_machine_name = value;
                    OnPropertyChanged("responding_machine_name");
                }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool responding_machine_nameSpecified
            {
                get { return _responding_machine_name != null; }
                // Same transition rules as the other string presence flags in this response.
                set { if (value == (_responding_machine_name == null)) _responding_machine_name = value ? responding_machine_name : (string)null; }
            }
            private bool ShouldSerializeresponding_machine_name() { return responding_machine_nameSpecified; }
            private void Resetresponding_machine_name() { responding_machine_nameSpecified = false; }
            /// <summary>
            /// Holds unrecognised fields decoded into this response.
            /// </summary>
            private IExtension extensionObject;

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
           if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Carries a repeated list of discovered device infos as field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationDeviceDiscovered")]
    public class NotificationDeviceDiscovered : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Readonly and created with the instance, so the list is never null and its reference
        /// never changes; an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.SystemInfos.DeviceDiscoveryInfo> _discovered_devices = new global::System.Collections.Generic.List<global::Pb.CmnSys.SystemInfos.DeviceDiscoveryInfo>();
        /// <summary>
        /// No IsRequired is given because a repeated field has no presence; protobuf-net adds each
        /// decoded element into this existing list instead of replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"discovered_devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.SystemInfos.DeviceDiscoveryInfo> discovered_devices
        {
            // Callers change the contents by adding or removing items on the returned list; such
            // changes raise no PropertyChanged, since there is no setter to trigger it.
            get { return _discovered_devices; }
        }
  
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       // No setter in this class calls this method, so subscribers get no notifications from this
       // message itself.
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries an optional sent-on-login flag and an optional numeric reason code as fields 1 and
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationLicenseAttention")]
    public class NotificationLicenseAttention : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        private bool? _sent_on_login;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sent_on_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sent_on_login
        {
            // Absent reads as false; check sent_on_loginSpecified to tell that from an explicit
            // false.
            get { return _sent_on_login ?? default(bool); }
            set 
            {
                _sent_on_login = value;
                OnPropertyChanged("sent_on_login");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sent_on_loginSpecified
        {
            get { return _sent_on_login != null; }
            set { if (value == (_sent_on_login == null)) _sent_on_login = value ? sent_on_login : (bool?)null; }
        }
        private bool ShouldSerializesent_on_login() { return sent_on_loginSpecified; }
        private void Resetsent_on_login() { sent_on_loginSpecified = false; }
        
        private uint? _reason_type;
        /// <summary>
        /// The unsigned reason code is written as a plain varint through TwosComplement; its
        /// meaning is not defined in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint reason_type
        {
            // Absent reads as 0, indistinguishable from an explicit 0 without
            // reason_typeSpecified.
            get { return _reason_type ?? default(uint); }
            set 
            {
                _reason_type = value;
                OnPropertyChanged("reason_type");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool reason_typeSpecified
        {
            get { return _reason_type != null; }
            // Example: setting true on an absent code stores 0 and makes field 2 present; setting
            // true again when it holds 5 leaves 5 in place; setting false clears it.
            set { if (value == (_reason_type == null)) _reason_type = value ? reason_type : (uint?)null; }
        }
        /// <summary>
        /// Field 2 is written only while the backing value is non-null.
        /// </summary>
        private bool ShouldSerializereason_type() { return reason_typeSpecified; }
        private void Resetreason_type() { reason_typeSpecified = false; }
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries an optional sent-on-login flag and a repeated list of owned product keys as fields 1
    /// and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationLicenseInGrace")]
    public class NotificationLicenseInGrace : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        private bool? _sent_on_login;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sent_on_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sent_on_login
        {
            get { return _sent_on_login ?? default(bool); }
            set 
            {
                // Any assignment marks field 1 present, including false.
                _sent_on_login = value;
                OnPropertyChanged("sent_on_login");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sent_on_loginSpecified
        {
            get { return _sent_on_login != null; }
            // Same presence transitions as the flag in the attention notification, but kept in
            // this class's own field.
            set { if (value == (_sent_on_login == null)) _sent_on_login = value ? sent_on_login : (bool?)null; }
        }
        private bool ShouldSerializesent_on_login() { return sent_on_loginSpecified; }
        private void Resetsent_on_login() { sent_on_loginSpecified = false; }
        
        /// <summary>
        /// Readonly list that always exists; decoding appends product keys to it, and an empty list
        /// writes no field 2 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.OwnedProductKey> _owner_product_keys = new global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.OwnedProductKey>();
        [global::ProtoBuf.ProtoMember(2, Name=@"owner_product_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.OwnedProductKey> owner_product_keys
        {
            // Only the contents can change; the list itself cannot be swapped, and edits to it
            // raise no event.
            get { return _owner_product_keys; }
        }
  
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries a repeated list of grace-expiry infos as field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationLicenseGraceExpiry")]
    public class NotificationLicenseGraceExpiry : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Created with the instance so readers never see null; items from decoding are added here,
        /// after any items already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.LicenseGraceExpiryInfo> _expiry_info = new global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.LicenseGraceExpiryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"expiry_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.LicensingManagement.LicenseGraceExpiryInfo> expiry_info
        {
            // Edits to the returned list raise no PropertyChanged, since this class has no setter.
            get { return _expiry_info; }
        }
  
        private IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
       if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Extension data for unknown fields is created on demand, the same as in every other
        /// message in this namespace.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
