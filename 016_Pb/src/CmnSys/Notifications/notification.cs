/*
 * Defines protobuf-net message contracts for notifications that also raise INotifyPropertyChanged.
 * Notification is the envelope: a type code, a gid, a millisecond timestamp, and one nested
 * payload property for each kind of notification. NotificationList carries a repeated sequence of
 * envelopes. NotificationEvent, NotificationDeviceManagerResult and NotificationTimeline are three
 * of the payload shapes the envelope can hold. Optional scalars are stored as Nullable fields,
 * where null means absent on the wire; the paired Specified property and the ShouldSerialize and
 * Reset methods read or clear that presence. Property setters store the value and then raise
 * PropertyChanged with the wire name of the field.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
    
    
    /// <summary>
    /// Envelope message whose optional scalars live in nullable backing fields and whose payloads
    /// are reference fields that start as null. Nothing in this class ties notification_type to
    /// which payload is set, and nothing stops several payloads being set at once, so producers and
    /// consumers must agree on that themselves.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name="Notification")]
    public class Notification : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Every public setter below raises this event synchronously, even when the new value
        /// equals the old one. The Specified setters and the Reset methods change the backing
        /// fields directly and do not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The propertyName passed here is the protobuf field name, such as "notification_type",
        /// rather than a C# identifier, so bindings must listen for those exact strings.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the check skips the call instead of
            // throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// A null value here means the type was never set or never received. That is distinct from
        /// an explicit NOTIFICATION_UNKNOWN, although both read the same through the public getter.
        /// </summary>
        private global::System.Nullable<NotificationType> _notification_type;
        /// <summary>
        /// Reference-typed members rely on null for absence: a null gid or payload is simply not
        /// written, because DefaultValue(null) marks null as the default.
        /// </summary>
        private Gid _gid = null;
        /// <summary>
        /// Nullable, so a timestamp of 0 that was actually sent can be told apart from one that is
        /// missing.
        /// </summary>
        private global::System.Nullable<ulong> _timestamp_ms;
        /// <summary>
        /// Payload slots, each matching a protobuf field number from 100 upward on its property.
        /// Each slot holds a nested message object that the envelope references but does not copy.
        /// </summary>
        private NotificationUserMessage _notification_user_message = null;
        private NotificationEvent _notification_event = null;
        private NotificationDeviceManagerResult _notification_device_manager_result = null;
        private NotificationTimeline _notification_timeline = null;
        private NotificationRuleActionClient _notification_rule_action_client = null;
        private NotificationEmailResponse _notification_email_response = null;
        private NotificationTTxCapture _notification_ttx_capture = null;
        private NotificationDeviceRecord _notification_device_record = null;
        private NotificationDeviceLpr _notification_device_lpr = null;
        private NotificationDeviceManualRecord _notification_device_manual_record = null;
        private NotificationSystemShutdown _notification_system_shutdown = null;
        private NotificationForcedLogout _notification_forced_logout = null;
        private NotificationDeviceCmdResult _notification_device_cmd_result = null;
        private NotificationDevicePtzPresetTour _notification_device_ptz_preset_tour = null;
        private NotificationDirectoryViewClosed _notification_directory_view_closed = null;
        private NotificationDirectoryViewUpdated _notification_directory_view_updated = null;
        private NotificationSharedViewUpdate _notification_shared_view_update = null;
        private NotificationDeviceDiscovered _notification_device_discovered = null;
        private NotificationLicenseAttention _notification_license_attention = null;
        private NotificationLicenseInGrace _notification_license_in_grace = null;
        private NotificationLicenseGraceExpiry _notification_license_grace_expiry = null;
        private NotificationAccessControlConnectionStatus _notification_access_control_connection_status = null;
        private NotificationAccessControlUnsupportedFeature _notification_access_control_unsupported_feature = null;
        private NotificationAccessControlDoorEvent _notification_access_control_door_event = null;
        private NotificationJob _notification_job = null;
        private NotificationDeviceError _notification_device_error = null;
        /// <summary>
        /// Holds fields the deserializer met but could not map to a member, so they can be kept for
        /// round trips. It stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Field 1 is written as a plain varint of the enum value, because TwosComplement is the
        /// standard int32 enum encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="notification_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public NotificationType notification_type
        {
          // An absent value reads as NOTIFICATION_UNKNOWN, so the getter alone cannot show whether
          // the field was present; check notification_typeSpecified for that.
          get { return this._notification_type ?? NotificationType.NOTIFICATION_UNKNOWN;}
          set { this._notification_type = value;this.OnPropertyChanged("notification_type");}
        }

        /// <summary>
        /// Presence flag for field 1. XmlIgnore keeps it out of XML output, and Browsable(false)
        /// hides it from property grids, so only code works with it.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool notification_typeSpecified
        {
          // True exactly when the nullable backing field holds a value, including an explicit
          // NOTIFICATION_UNKNOWN.
          get { return this._notification_type != null;}
          set 
          {
            // The comparison is true only when the requested state differs from the current one.
            // For example, with the field null, setting true stores the getter's fallback
            // NOTIFICATION_UNKNOWN. With a value present, setting false clears it to null. Setting
            // true when already present leaves the existing value untouched.
            if(value == (this._notification_type==null))
              this._notification_type = value ? this.notification_type : (global::System.Nullable<NotificationType>)null;
          }
        }
        
        /// <summary>
        /// protobuf-net calls ShouldSerialize by naming convention before writing field 1, so an
        /// absent type is omitted from the output instead of being written as its default.
        /// </summary>
        private bool ShouldSerializenotification_type() { return notification_typeSpecified; }
        /// <summary>
        /// Reset clears presence through the Specified setter, so PropertyChanged is not raised.
        /// </summary>
        private void Resetnotification_type() { notification_typeSpecified = false; }
        
        /// <summary>
        /// Field 2 is a nested message. Assigning null removes it from the output, and the setter
        /// still raises a change notification.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
          get { return this._gid;}
          set { this._gid = value;this.OnPropertyChanged("gid");}
        }
        
        /// <summary>
        /// Field 3 is an unsigned varint. The value is stored as given, and the code does not check
        /// its range or its epoch.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="timestamp_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timestamp_ms
        {
          // An absent timestamp reads as 0. Use timestamp_msSpecified to tell that apart from a
          // real 0.
          get { return this._timestamp_ms ?? default(ulong);}
          set { this._timestamp_ms = value;this.OnPropertyChanged("timestamp_ms");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestamp_msSpecified
        {
          // Presence follows the backing field, so any assignment through the setter, even of 0,
          // marks the timestamp as present and causes it to be written.
          get { return this._timestamp_ms != null;}
          set 
          {
            // Uses the same toggle as notification_typeSpecified: turning presence on with no
            // value stores 0, and turning it off discards the stored timestamp.
            if(value == (this._timestamp_ms==null))
              this._timestamp_ms = value ? this.timestamp_ms : (global::System.Nullable<ulong>)null;
          }
        }
        
        /// <summary>
        /// Lets protobuf-net skip field 3 whenever no timestamp was set.
        /// </summary>
        private bool ShouldSerializetimestamp_ms() { return timestamp_msSpecified; }
        private void Resettimestamp_ms() { timestamp_msSpecified = false; }
        
        /// <summary>
        /// Payload fields are length-delimited nested messages numbered from 100. They have no
        /// Specified pair because a null reference already means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name="notification_user_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationUserMessage notification_user_message
        {
          get { return this._notification_user_message;}
          set { this._notification_user_message = value;this.OnPropertyChanged("notification_user_message");}
        }
        
        /// <summary>
        /// Carries a NotificationEvent, defined below, which wraps an event from the Events
        /// namespace together with a flag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name="notification_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationEvent notification_event
        {
          get { return this._notification_event;}
          set { this._notification_event = value;this.OnPropertyChanged("notification_event");}
        }
        
        /// <summary>
        /// Carries the NotificationDeviceManagerResult defined below, which has a device id list, a
        /// request id, an error code and a progress value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name="notification_device_manager_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceManagerResult notification_device_manager_result
        {
          get { return this._notification_device_manager_result;}
          set { this._notification_device_manager_result = value;this.OnPropertyChanged("notification_device_manager_result");}
        }
        
        /// <summary>
        /// Carries the NotificationTimeline defined below, which has a type, a signed start and end
        /// time, and a stratum number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name="notification_timeline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationTimeline notification_timeline
        {
          get { return this._notification_timeline;}
          set { this._notification_timeline = value;this.OnPropertyChanged("notification_timeline");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name="notification_rule_action_client", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationRuleActionClient notification_rule_action_client
        {
          get { return this._notification_rule_action_client;}
          set { this._notification_rule_action_client = value;this.OnPropertyChanged("notification_rule_action_client");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(105, IsRequired = false, Name="notification_email_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationEmailResponse notification_email_response
        {
          get { return this._notification_email_response;}
          set { this._notification_email_response = value;this.OnPropertyChanged("notification_email_response");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(107, IsRequired = false, Name="notification_ttx_capture", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationTTxCapture notification_ttx_capture
        {
          get { return this._notification_ttx_capture;}
          set { this._notification_ttx_capture = value;this.OnPropertyChanged("notification_ttx_capture");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(108, IsRequired = false, Name="notification_device_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceRecord notification_device_record
        {
          get { return this._notification_device_record;}
          set { this._notification_device_record = value;this.OnPropertyChanged("notification_device_record");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(109, IsRequired = false, Name="notification_device_lpr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceLpr notification_device_lpr
        {
          get { return this._notification_device_lpr;}
          set { this._notification_device_lpr = value;this.OnPropertyChanged("notification_device_lpr");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(110, IsRequired = false, Name="notification_device_manual_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceManualRecord notification_device_manual_record
        {
          get { return this._notification_device_manual_record;}
          set { this._notification_device_manual_record = value;this.OnPropertyChanged("notification_device_manual_record");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(111, IsRequired = false, Name="notification_system_shutdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationSystemShutdown notification_system_shutdown
        {
          get { return this._notification_system_shutdown;}
          set { this._notification_system_shutdown = value;this.OnPropertyChanged("notification_system_shutdown");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(112, IsRequired = false, Name="notification_forced_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationForcedLogout notification_forced_logout
        {
          get { return this._notification_forced_logout;}
          set { this._notification_forced_logout = value;this.OnPropertyChanged("notification_forced_logout");}
        }
        
        /// <summary>
        /// Each setter replaces the reference only. Changes made inside the nested payload raise
        /// that payload's own PropertyChanged, not this envelope's.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(113, IsRequired = false, Name="notification_device_cmd_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceCmdResult notification_device_cmd_result
        {
          get { return this._notification_device_cmd_result;}
          set { this._notification_device_cmd_result = value;this.OnPropertyChanged("notification_device_cmd_result");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(114, IsRequired = false, Name="notification_device_ptz_preset_tour", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDevicePtzPresetTour notification_device_ptz_preset_tour
        {
          get { return this._notification_device_ptz_preset_tour;}
          set { this._notification_device_ptz_preset_tour = value;this.OnPropertyChanged("notification_device_ptz_preset_tour");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(115, IsRequired = false, Name="notification_directory_view_closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDirectoryViewClosed notification_directory_view_closed
        {
          get { return this._notification_directory_view_closed;}
          set { this._notification_directory_view_closed = value;this.OnPropertyChanged("notification_directory_view_closed");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(116, IsRequired = false, Name="notification_directory_view_updated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDirectoryViewUpdated notification_directory_view_updated
        {
          get { return this._notification_directory_view_updated;}
          set { this._notification_directory_view_updated = value;this.OnPropertyChanged("notification_directory_view_updated");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(117, IsRequired = false, Name="notification_shared_view_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationSharedViewUpdate notification_shared_view_update
        {
          get { return this._notification_shared_view_update;}
          set { this._notification_shared_view_update = value;this.OnPropertyChanged("notification_shared_view_update");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(118, IsRequired = false, Name="notification_device_discovered", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceDiscovered notification_device_discovered
        {
          get { return this._notification_device_discovered;}
          set { this._notification_device_discovered = value;this.OnPropertyChanged("notification_device_discovered");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(119, IsRequired = false, Name="notification_license_attention", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationLicenseAttention notification_license_attention
        {
          get { return this._notification_license_attention;}
          set { this._notification_license_attention = value;this.OnPropertyChanged("notification_license_attention");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(120, IsRequired = false, Name="notification_license_in_grace", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationLicenseInGrace notification_license_in_grace
        {
          get { return this._notification_license_in_grace;}
          set { this._notification_license_in_grace = value;this.OnPropertyChanged("notification_license_in_grace");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(121, IsRequired = false, Name="notification_license_grace_expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationLicenseGraceExpiry notification_license_grace_expiry
        {
          get { return this._notification_license_grace_expiry;}
          set { this._notification_license_grace_expiry = value;this.OnPropertyChanged("notification_license_grace_expiry");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(122, IsRequired = false, Name="notification_access_control_connection_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationAccessControlConnectionStatus notification_access_control_connection_status
        {
          get { return this._notification_access_control_connection_status;}
          set { this._notification_access_control_connection_status = value;this.OnPropertyChanged("notification_access_control_connection_status");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(123, IsRequired = false, Name="notification_access_control_unsupported_feature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationAccessControlUnsupportedFeature notification_access_control_unsupported_feature
        {
          get { return this._notification_access_control_unsupported_feature;}
          set { this._notification_access_control_unsupported_feature = value;this.OnPropertyChanged("notification_access_control_unsupported_feature");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(124, IsRequired = false, Name="notification_access_control_door_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationAccessControlDoorEvent notification_access_control_door_event
        {
          get { return this._notification_access_control_door_event;}
          set { this._notification_access_control_door_event = value;this.OnPropertyChanged("notification_access_control_door_event");}
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(125, IsRequired = false, Name="notification_job", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationJob notification_job
        {
          get { return this._notification_job;}
          set { this._notification_job = value;this.OnPropertyChanged("notification_job");}
        }
        
        /// <summary>
        /// Field 126 is the highest payload number in this class. A new payload kind needs a new
        /// field number here that the other side of the wire agrees on.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(126, IsRequired = false, Name="notification_device_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotificationDeviceError notification_device_error
        {
          get { return this._notification_device_error;}
          set { this._notification_device_error = value;this.OnPropertyChanged("notification_device_error");}
        }
        
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to store or fetch unknown
        /// fields. The helper receives the field by ref so it can create the extension object on
        /// first use when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
    
    /// <summary>
    /// Wrapper message that exists only to carry a repeated field of Notification envelopes.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name="NotificationList")]
    public class NotificationList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and is readonly with no setter. The deserializer appends into
        /// this same instance, and callers change the contents in place; adding or removing items
        /// raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Notification> _notifications = new global::System.Collections.Generic.List<Notification>();
        /// <summary>
        /// Repeated field 1 writes one length-delimited envelope per list item in list order. An
        /// empty list writes nothing, and a null entry is not something this class guards against.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Notification> notifications
        {
            get { return _notifications; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
    
    /// <summary>
    /// Payload that wraps one event object together with a boolean flag.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name="NotificationEvent")]
    public class NotificationEvent : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// The reference stays null until it is assigned or deserialized, and a null value is
        /// omitted when the message is written.
        /// </summary>
        private Pb.CmnSys.Events.Event _event = null;
        private global::System.Nullable<bool> _is_v2;
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The @ prefix lets the C# keyword event serve as the property name, while the wire name
        /// and the change notification both use the bare word "event".
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Events.Event @event
        {
          get { return this._event;}
          set { this._event = value;this.OnPropertyChanged("event");}
        }
        
        /// <summary>
        /// Field 2 is a boolean varint; an absent value reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="is_v2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_v2
        {
          get { return this._is_v2 ?? default(bool);}
          set { this._is_v2 = value;this.OnPropertyChanged("is_v2");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_v2Specified
        {
          // A false value that was actually sent still reports as specified, so checking is_v2
          // alone cannot tell "sent false" from "not sent".
          get { return this._is_v2 != null;}
          set 
          {
            // Turning presence on with no stored value stores false, and turning it off drops
            // whatever was stored.
            if(value == (this._is_v2==null))
              this._is_v2 = value ? this.is_v2 : (global::System.Nullable<bool>)null;
          }
        }
        
        /// <summary>
        /// Omits field 2 from the output unless it was set or received.
        /// </summary>
        private bool ShouldSerializeis_v2() { return is_v2Specified; }
        private void Resetis_v2() { is_v2Specified = false; }
        
        /// <summary>
        /// Keeps unrecognised fields of this payload, following the same lazy pattern as the
        /// envelope.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
    
    /// <summary>
    /// Payload reporting on a request made to a set of devices: the device ids, the request id, an
    /// error code and a progress value.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name="NotificationDeviceManagerResult")]
    public class NotificationDeviceManagerResult : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private global::System.Nullable<uint> _request_id;
        private global::System.Nullable<int> _error;
        private global::System.Nullable<float> _percent_complete;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly repeated string field 1. Each id is written as its own entry, and duplicates
        /// are kept as they are.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _device_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"device_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> device_ids
        {
            get { return _device_ids; }
        }
      
        /// <summary>
        /// Field 2 is an unsigned varint; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="request_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint request_id
        {
          get { return this._request_id ?? default(uint);}
          set { this._request_id = value;this.OnPropertyChanged("request_id");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool request_idSpecified
        {
          get { return this._request_id != null;}
          set 
          {
            // Same toggle as the other Specified properties: enabling presence with no value
            // stores 0.
            if(value == (this._request_id==null))
              this._request_id = value ? this.request_id : (global::System.Nullable<uint>)null;
          }
        }
        
        private bool ShouldSerializerequest_id() { return request_idSpecified; }
        private void Resetrequest_id() { request_idSpecified = false; }
        
        /// <summary>
        /// ZigZag encoding maps signed values to unsigned ones, so small negatives stay short: -1
        /// encodes as 1, 1 as 2, and -2 as 3. The reader must use the same format or negative codes
        /// decode wrongly.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
          // An absent error reads as 0, so check errorSpecified to know whether a code was
          // actually sent.
          get { return this._error ?? default(int);}
          set { this._error = value;this.OnPropertyChanged("error");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
          get { return this._error != null;}
          set 
          {
            if(value == (this._error==null))
              this._error = value ? this.error : (global::System.Nullable<int>)null;
          }
        }
        
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }
        
        /// <summary>
        /// Written as a fixed 4-byte float rather than a varint, so every present value costs the
        /// same size on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="percent_complete", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float percent_complete
        {
          // Unlike the other scalars here, an absent value reads as 1 rather than 0. A result sent
          // without this field therefore looks the same through the getter as one that carried 1,
          // and only percent_completeSpecified separates the two cases.
          get { return this._percent_complete ?? 1;}
          set { this._percent_complete = value;this.OnPropertyChanged("percent_complete");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool percent_completeSpecified
        {
          get { return this._percent_complete != null;}
          set 
          {
            // Because the getter falls back to 1, enabling presence on an empty field stores 1,
            // not 0. For example, setting percent_completeSpecified to true on a fresh object
            // makes 1 get written.
            if(value == (this._percent_complete==null))
              this._percent_complete = value ? this.percent_complete : (global::System.Nullable<float>)null;
          }
        }
        
        /// <summary>
        /// Leaves field 4 off the wire unless a value was set or received, so the reader falls back
        /// to its own default.
        /// </summary>
        private bool ShouldSerializepercent_complete() { return percent_completeSpecified; }
        private void Resetpercent_complete() { percent_completeSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
    
    /// <summary>
    /// Payload describing a span with a type, signed start and end times, and a stratum number.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name="NotificationTimeline")]
    public class NotificationTimeline : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// All four scalars are nullable so each can be absent on its own. Nothing here checks that
        /// end_time is at or after start_time.
        /// </summary>
        private global::System.Nullable<NotificationTimelineType> _type;
        private global::System.Nullable<long> _start_time;
        private global::System.Nullable<long> _end_time;
        private global::System.Nullable<uint> _stratum;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public NotificationTimelineType type
        {
          // An absent type reads as NOTIFICATION_TIMELINE_TYPE_UNKNOWN, so it cannot be told apart
          // from an explicit unknown except through typeSpecified.
          get { return this._type ?? NotificationTimelineType.NOTIFICATION_TIMELINE_TYPE_UNKNOWN;}
          set { this._type = value;this.OnPropertyChanged("type");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
          get { return this._type != null;}
          set 
          {
            // Enabling presence with no value stores NOTIFICATION_TIMELINE_TYPE_UNKNOWN, and
            // disabling it discards the stored type.
            if(value == (this._type==null))
              this._type = value ? this.type : (global::System.Nullable<NotificationTimelineType>)null;
          }
        }
        
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Signed 64-bit ZigZag field, so negative times encode compactly; for example, -1 encodes
        /// as 1. The code does not define the unit or the epoch.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="start_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long start_time
        {
          // An absent start reads as 0, the same as an explicit 0. Use start_timeSpecified to tell
          // them apart.
          get { return this._start_time ?? default(long);}
          set { this._start_time = value;this.OnPropertyChanged("start_time");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
          get { return this._start_time != null;}
          set 
          {
            if(value == (this._start_time==null))
              this._start_time = value ? this.start_time : (global::System.Nullable<long>)null;
          }
        }
        
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }
        
        /// <summary>
        /// Uses the same ZigZag encoding as start_time, and its absence is tracked separately, so a
        /// span may carry only one end.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="end_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long end_time
        {
          get { return this._end_time ?? default(long);}
          set { this._end_time = value;this.OnPropertyChanged("end_time");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
          get { return this._end_time != null;}
          set 
          {
            if(value == (this._end_time==null))
              this._end_time = value ? this.end_time : (global::System.Nullable<long>)null;
          }
        }
        
        /// <summary>
        /// Omits end_time from the output when it is unset, even if start_time is present.
        /// </summary>
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }
        
        /// <summary>
        /// Field 4 is an unsigned varint. The code places no range on it, and an absent value reads
        /// as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="stratum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint stratum
        {
          get { return this._stratum ?? default(uint);}
          set { this._stratum = value;this.OnPropertyChanged("stratum");}
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool stratumSpecified
        {
          get { return this._stratum != null;}
          set 
          {
            // Enabling presence stores 0 when empty, and disabling it clears any stored stratum
            // without raising PropertyChanged.
            if(value == (this._stratum==null))
              this._stratum = value ? this.stratum : (global::System.Nullable<uint>)null;
          }
        }
        
        private bool ShouldSerializestratum() { return stratumSpecified; }
        private void Resetstratum() { stratumSpecified = false; }
        
        /// <summary>
        /// Keeps unknown fields of this payload, so a reader built from this contract can still
        /// round-trip fields it does not map.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
    
}
