/*
 * Declares protobuf-net message contracts for several requests and their responses. The requests
 * carry a repeated event-type filter, an optional JSON filter string, an optional local-only flag,
 * or one event message with an optional pairing flag and an optional id. The responses are either
 * empty or return an event id. Optional scalars sit in nullable backing fields, so absence is kept
 * apart from a default value. The serializer reads the paired Specified flag and the
 * ShouldSerialize and Reset methods to decide what it writes. Repeated fields are read-only lists
 * filled in place, and each class keeps the fields it does not declare in a private extension
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.Rpc.SvcEvents
{
    /// <summary>
    /// This request has a repeated event-type filter at tag 1 and an optional boolean at tag 2; an
    /// empty filter list writes nothing for tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventNotificationSubscribeReq")]
    public class EventNotificationSubscribeReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The list is readonly and created with the object, so it is never null; deserialization
        /// and callers add to it in place, and changing it raises no PropertyChanged.
        /// </summary>
        private readonly List<Pb.CmnSys.Events.EventType> _event_filter = new List<Pb.CmnSys.Events.EventType>();
        /// <summary>
        /// Enum values go under tag 1 in the TwosComplement data format, that is, as plain varints
        /// rather than ZigZag.
        /// </summary>
        [ProtoMember(1, Name = @"event_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<Pb.CmnSys.Events.EventType> event_filter
        {
            get { return _event_filter; }
        }

        /// <summary>
        /// Null means the field was never set or was cleared, which keeps presence apart from the
        /// value false.
        /// </summary>
        private bool? _local_events_only;
        [ProtoMember(2, IsRequired = false, Name = @"local_events_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool local_events_only
        {
            // Reads as false when absent, so callers can only tell absent from an explicit false
            // through local_events_onlySpecified.
            get { return _local_events_only ?? default(bool); }
            set { _local_events_only = value; OnPropertyChanged("local_events_only"); }
        }
        /// <summary>
        /// The getter reports presence. The setter acts only when it would change presence: true on
        /// an absent field stores the current getter value (false) and makes it present, false on a
        /// present field nulls it, and the other two cases do nothing. It writes the backing field
        /// directly, so PropertyChanged is not raised.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool local_events_onlySpecified { get { return _local_events_only != null; } set { if (value == (_local_events_only == null)) _local_events_only = value ? local_events_only : (bool?)null; } }
        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 2, and calls Reset to clear it,
        /// so an absent field is left out of the output rather than sent as false.
        /// </summary>
        private bool ShouldSerializelocal_events_only() { return local_events_onlySpecified; }
        private void Resetlocal_events_only() { local_events_onlySpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so that subclasses can observe changes. It raises the event only when a handler
        /// is attached, and every setter calls it after storing the value, even when the value is
        /// unchanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds unknown fields read from the wire. GetExtensionObject creates it lazily only when
        /// createIfMissing is true, and the serializer writes its contents back out.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so it serializes to an empty message; any unknown fields it receives are
    /// still kept in its extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventNotificationSubscribeRsp")]
    public class EventNotificationSubscribeRsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Also has no fields, so its encoded bytes match those of every other empty message here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventNotificationUnsubscribeReq")]
    public class EventNotificationUnsubscribeReq : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"EventNotificationUnsubscribeRsp")]
    public class EventNotificationUnsubscribeRsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same tag 1 filter as the first request, with an optional JSON string at tag 2 in
    /// place of the boolean.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventNotificationSubscribe2Req")]
    public class EventNotificationSubscribe2Req : IExtensible, INotifyPropertyChanged
    {
        private readonly List<Pb.CmnSys.Events.EventType> _event_filter = new List<Pb.CmnSys.Events.EventType>();
        [ProtoMember(1, Name = @"event_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<Pb.CmnSys.Events.EventType> event_filter
        {
            get { return _event_filter; }
        }

        private string _json_event_filter;
        [ProtoMember(2, IsRequired = false, Name = @"json_event_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string json_event_filter
        {
            // An absent value reads as an empty string; only json_event_filterSpecified tells
            // absent apart from an empty string that was sent explicitly.
            get { return _json_event_filter ?? ""; }
            set { _json_event_filter = value; OnPropertyChanged("json_event_filter"); }
        }
        /// <summary>
        /// Setting this true on an absent field stores the empty string from the getter, so tag 2
        /// is then written with zero length; setting it false drops the field.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool json_event_filterSpecified { get { return _json_event_filter != null; } set { if (value == (_json_event_filter == null)) _json_event_filter = value ? json_event_filter : (string)null; } }
        private bool ShouldSerializejson_event_filter() { return json_event_filterSpecified; }
        private void Resetjson_event_filter() { json_event_filterSpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This class and the two after it declare no fields, like the empty responses above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventNotificationSubscribe2Rsp")]
    public class EventNotificationSubscribe2Rsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"EventNotificationUnsubscribe2Req")]
    public class EventNotificationUnsubscribe2Req : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"EventNotificationUnsubscribe2Rsp")]
    public class EventNotificationUnsubscribe2Rsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This request carries one event message at tag 1, an optional boolean at tag 2 and an
    /// optional unsigned id at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventSendReq")]
    public class EventSendReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Events.Event _event;
        [ProtoMember(1, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
        public Pb.CmnSys.Events.Event @event
        {
            get { return _event; }
            set { _event = value; OnPropertyChanged("event"); }
        }

        /// <summary>
        /// Assigning false still marks the field present, so it is written; only
        /// create_pairSpecified = false or Reset removes it from the output.
        /// </summary>
        private bool? _create_pair;
        [ProtoMember(2, IsRequired = false, Name = @"create_pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool create_pair
        {
            get { return _create_pair ?? default(bool); }
            set { _create_pair = value; OnPropertyChanged("create_pair"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool create_pairSpecified { get { return _create_pair != null; } set { if (value == (_create_pair == null)) _create_pair = value ? create_pair : (bool?)null; } }
        private bool ShouldSerializecreate_pair() { return create_pairSpecified; }
        private void Resetcreate_pair() { create_pairSpecified = false; }

        /// <summary>
        /// The unsigned id is encoded as a varint. For example, assigning 0 makes event_idSpecified
        /// true and emits tag 3 with value 0, while leaving it unset omits tag 3 even though the
        /// getter still returns 0.
        /// </summary>
        private ulong? _event_id;
        [ProtoMember(3, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong event_id
        {
            get { return _event_id ?? default(ulong); }
            set { _event_id = value; OnPropertyChanged("event_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool event_idSpecified { get { return _event_id != null; } set { if (value == (_event_id == null)) _event_id = value ? event_id : (ulong?)null; } }
        private bool ShouldSerializeevent_id() { return event_idSpecified; }
        private void Resetevent_id() { event_idSpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// This response returns an optional id at tag 1, whereas the same id sits at tag 3 in
    /// EventSendReq, so the two tag numbers must not be swapped.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EventSendRsp")]
    public class EventSendRsp : IExtensible, INotifyPropertyChanged
    {
        private ulong? _event_id;
        [ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong event_id
        {
            get { return _event_id ?? default(ulong); }
            set { _event_id = value; OnPropertyChanged("event_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool event_idSpecified { get { return _event_id != null; } set { if (value == (_event_id == null)) _event_id = value ? event_id : (ulong?)null; } }
        private bool ShouldSerializeevent_id() { return event_idSpecified; }
        private void Resetevent_id() { event_idSpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
