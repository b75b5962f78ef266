/*
 * Defines four protobuf-net message contracts used as query filters: system events matched by
 * license plate, system events matched by alarm IDs, POS transactions in a start-time range, and
 * POS transactions matched by a watch item. Every scalar field follows the same pattern. A
 * nullable backing field records whether the value was ever set. The public property reads the
 * type's default when it is unset. A Specified/ShouldSerialize/Reset trio lets serializers write
 * only fields that were set. Setters raise PropertyChanged, and IExtensible keeps unrecognised
 * wire fields so they survive a decode and re-encode.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.CmnSys.TextTransact;
using DataFormat = ProtoBuf.DataFormat;

namespace Pb.CmnSys.Queries
{
    /// <summary>
    /// Filter for system events over a time window, a set of device Gids, a license plate string
    /// and a confidence value. Tags 1 to 7 are the wire identity of each field and must not be
    /// renumbered or reused, or older peers will misread messages.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"QuerySystemEventsLicensePlate")]
    public class QuerySystemEventsLicensePlate : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means "not set", which is how an explicit zero is told apart from an absent field.
        /// Every other nullable field in these classes follows this rule.
        /// </summary>
        private ulong? _time_begin;
        /// <summary>
        /// FixedSize makes this a fixed64 field, always eight bytes on the wire whatever its value,
        /// rather than a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = DataFormat.FixedSize)]
        public ulong time_begin
        {
            // An unset field reads as 0 here, so callers that need to know whether it was supplied
            // must check time_beginSpecified instead.
            get { return _time_begin ?? default(ulong); }
            set { _time_begin = value; OnPropertyChanged("time_begin"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_beginSpecified
        {
            get { return _time_begin != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Setting true while unset stores the current getter value, 0, so the field becomes
            // present with value 0. Setting false while set clears it to null. Setting true while
            // already set is a no-op and keeps the stored value. No PropertyChanged is raised
            // through this path.
            set { if (value == (_time_begin == null)) _time_begin = value ? this.time_begin : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize* to decide whether to write the member and Reset* to
        /// clear it, so an unset field is omitted from the output entirely.
        /// </summary>
        private bool ShouldSerializetime_begin() { return time_beginSpecified; }
        private void Resettime_begin() { time_beginSpecified = false; }

        private ulong? _time_end;
        /// <summary>
        /// Both ends of the window are optional and independent. Nothing in this class checks that
        /// time_begin is not after time_end.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"time_end", DataFormat = DataFormat.FixedSize)]
        public ulong time_end
        {
            get { return _time_end ?? default(ulong); }
            set { _time_end = value; OnPropertyChanged("time_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_endSpecified
        {
            get { return _time_end != null; }
            set { if (value == (_time_end == null)) _time_end = value ? this.time_end : (ulong?)null; }
        }
        private bool ShouldSerializetime_end() { return time_endSpecified; }
        private void Resettime_end() { time_endSpecified = false; }

        private uint? _link_mode_flags;
        /// <summary>
        /// TwosComplement on a uint encodes as a plain varint, so small flag values take one or two
        /// bytes. Unset reads as 0, which also means no flag bits.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"link_mode_flags", DataFormat = DataFormat.TwosComplement)]
        public uint link_mode_flags
        {
            get { return _link_mode_flags ?? default(uint); }
            set { _link_mode_flags = value; OnPropertyChanged("link_mode_flags"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool link_mode_flagsSpecified
        {
            get { return _link_mode_flags != null; }
            set { if (value == (_link_mode_flags == null)) _link_mode_flags = value ? this.link_mode_flags : (uint?)null; }
        }
        private bool ShouldSerializelink_mode_flags() { return link_mode_flagsSpecified; }
        private void Resetlink_mode_flags() { link_mode_flagsSpecified = false; }

        private bool? _b_include_linked_events;
        /// <summary>
        /// Unset reads as false, the same value as an explicit false. Only
        /// b_include_linked_eventsSpecified distinguishes the two.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"b_include_linked_events", DataFormat = DataFormat.Default)]
        public bool b_include_linked_events
        {
            get { return _b_include_linked_events ?? default(bool); }
            set { _b_include_linked_events = value; OnPropertyChanged("b_include_linked_events"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool b_include_linked_eventsSpecified
        {
            get { return _b_include_linked_events != null; }
            set { if (value == (_b_include_linked_events == null)) _b_include_linked_events = value ? this.b_include_linked_events : (bool?)null; }
        }
        private bool ShouldSerializeb_include_linked_events() { return b_include_linked_eventsSpecified; }
        private void Resetb_include_linked_events() { b_include_linked_eventsSpecified = false; }

        /// <summary>
        /// The list is created once and never replaced, so device_gids is never null. Callers add
        /// items to it rather than assigning a new list, and protobuf-net appends decoded items
        /// into this same instance.
        /// </summary>
        private readonly List<Gid> _device_gids = new List<Gid>();
        /// <summary>
        /// A repeated field. An empty list writes nothing, and each Gid is encoded as its own
        /// length-delimited entry under tag 5.
        /// </summary>
        [ProtoMember(5, Name = @"device_gids", DataFormat = DataFormat.Default)]
        public List<Gid> device_gids
        {
            get { return _device_gids; }
        }

        private string _license_plate;
        [ProtoMember(6, IsRequired = false, Name = @"license_plate", DataFormat = DataFormat.Default)]
        public string license_plate
        {
            // Returns an empty string rather than null when unset, so callers can use the value
            // without a null check. Presence is only visible through license_plateSpecified.
            get { return _license_plate ?? ""; }
            set { _license_plate = value; OnPropertyChanged("license_plate"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool license_plateSpecified
        {
            get { return _license_plate != null; }
            // The same toggle rule as the numeric fields. Turning it on while unset stores the
            // getter's empty string, so the field is written as an explicit empty value.
            set { if (value == (_license_plate == null)) _license_plate = value ? this.license_plate : null; }
        }
        private bool ShouldSerializelicense_plate() { return license_plateSpecified; }
        private void Resetlicense_plate() { license_plateSpecified = false; }

        private float? _confidence;
        /// <summary>
        /// A float always travels as fixed32, four bytes. Unset reads as 0.0f.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"confidence", DataFormat = DataFormat.FixedSize)]
        public float confidence
        {
            get { return _confidence ?? default(float); }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

    #region INotifyPropertyChanged Members [Generated]

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every property setter after the backing field has been updated, so a handler
        /// that reads the property sees the new value. It fires even when the new value equals the
        /// old one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    #endregion
        #region IExtensible Members

        /// <summary>
        /// Lazily holds protobuf-net's store for fields whose tags this class does not know.
        /// Extensible.GetExtensionObject creates it only when createIfMissing is true, letting
        /// unknown data be written back out on re-serialisation.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Filter for system events over the same time and link fields as the license-plate query,
    /// narrowed by a list of raw alarm IDs instead of devices and a plate.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"QuerySystemEventsAlarms")]
    public class QuerySystemEventsAlarms : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Tags 1 to 4 mirror QuerySystemEventsLicensePlate field for field, so a reader can decode
        /// the shared fields the same way in both messages.
        /// </summary>
        private ulong? _time_begin;
        [ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = DataFormat.FixedSize)]
        public ulong time_begin
        {
            get { return _time_begin ?? default(ulong); }
            set { _time_begin = value; OnPropertyChanged("time_begin"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_beginSpecified
        {
            get { return _time_begin != null; }
            set { if (value == (_time_begin == null)) _time_begin = value ? this.time_begin : (ulong?)null; }
        }
        private bool ShouldSerializetime_begin() { return time_beginSpecified; }
        private void Resettime_begin() { time_beginSpecified = false; }

        private ulong? _time_end;
        [ProtoMember(2, IsRequired = false, Name = @"time_end", DataFormat = DataFormat.FixedSize)]
        public ulong time_end
        {
            get { return _time_end ?? default(ulong); }
            set { _time_end = value; OnPropertyChanged("time_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_endSpecified
        {
            get { return _time_end != null; }
            set { if (value == (_time_end == null)) _time_end = value ? this.time_end : (ulong?)null; }
        }
        private bool ShouldSerializetime_end() { return time_endSpecified; }
        private void Resettime_end() { time_endSpecified = false; }

        private uint? _link_mode_flags;
        [ProtoMember(3, IsRequired = false, Name = @"link_mode_flags", DataFormat = DataFormat.TwosComplement)]
        public uint link_mode_flags
        {
            get { return _link_mode_flags ?? default(uint); }
            set { _link_mode_flags = value; OnPropertyChanged("link_mode_flags"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool link_mode_flagsSpecified
        {
            get { return _link_mode_flags != null; }
            set { if (value == (_link_mode_flags == null)) _link_mode_flags = value ? this.link_mode_flags : (uint?)null; }
        }
        private bool ShouldSerializelink_mode_flags() { return link_mode_flagsSpecified; }
        private void Resetlink_mode_flags() { link_mode_flagsSpecified = false; }

        private bool? _b_include_linked_events;
        [ProtoMember(4, IsRequired = false, Name = @"b_include_linked_events", DataFormat = DataFormat.Default)]
        public bool b_include_linked_events
        {
            get { return _b_include_linked_events ?? default(bool); }
            set { _b_include_linked_events = value; OnPropertyChanged("b_include_linked_events"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool b_include_linked_eventsSpecified
        {
            get { return _b_include_linked_events != null; }
            // As elsewhere, switching this on while unset stores false, making an explicit false
            // present on the wire.
            set { if (value == (_b_include_linked_events == null)) _b_include_linked_events = value ? this.b_include_linked_events : (bool?)null; }
        }
        private bool ShouldSerializeb_include_linked_events() { return b_include_linked_eventsSpecified; }
        private void Resetb_include_linked_events() { b_include_linked_eventsSpecified = false; }

        /// <summary>
        /// Each ID is an opaque byte array written as a separate length-delimited entry under tag
        /// 5. Neither the arrays nor the list contents are copied or validated here.
        /// </summary>
        private readonly List<byte[]> _alarm_ids = new List<byte[]>();
        [ProtoMember(5, Name = @"alarm_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> alarm_ids
        {
            get { return _alarm_ids; }
        }

    #region INotifyPropertyChanged Members [Generated]

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    #endregion
        #region IExtensible Members

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Filter for POS transactions whose start time falls in a window, optionally limited to text
    /// sources given either as raw byte IDs or as Gids.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"QueryTransactionPosTimeRange")]
    public class QueryTransactionPosTimeRange : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The window bounds a transaction's start time, not its end. Either bound may be left
        /// unset.
        /// </summary>
        private ulong? _start_time_begin;
        [ProtoMember(1, IsRequired = false, Name = @"start_time_begin", DataFormat = DataFormat.FixedSize)]
        public ulong start_time_begin
        {
            get { return _start_time_begin ?? default(ulong); }
            set { _start_time_begin = value; OnPropertyChanged("start_time_begin"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool start_time_beginSpecified
        {
            get { return _start_time_begin != null; }
            set { if (value == (_start_time_begin == null)) _start_time_begin = value ? this.start_time_begin : (ulong?)null; }
        }
        private bool ShouldSerializestart_time_begin() { return start_time_beginSpecified; }
        private void Resetstart_time_begin() { start_time_beginSpecified = false; }

        private ulong? _start_time_end;
        [ProtoMember(2, IsRequired = false, Name = @"start_time_end", DataFormat = DataFormat.FixedSize)]
        public ulong start_time_end
        {
            get { return _start_time_end ?? default(ulong); }
            set { _start_time_end = value; OnPropertyChanged("start_time_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool start_time_endSpecified
        {
            get { return _start_time_end != null; }
            set { if (value == (_start_time_end == null)) _start_time_end = value ? this.start_time_end : (ulong?)null; }
        }
        private bool ShouldSerializestart_time_end() { return start_time_endSpecified; }
        private void Resetstart_time_end() { start_time_endSpecified = false; }

        /// <summary>
        /// Text sources can be named by raw byte IDs here or by Gids at tag 5. Both lists are
        /// always present, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly List<byte[]> _text_source_ids = new List<byte[]>();
        [ProtoMember(3, Name = @"text_source_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> text_source_ids
        {
            get { return _text_source_ids; }
        }

        /// <summary>
        /// Unset and explicit false both read as false. Only b_include_rawSpecified shows whether
        /// it will be sent.
        /// </summary>
        private bool? _b_include_raw;
        [ProtoMember(4, IsRequired = false, Name = @"b_include_raw", DataFormat = DataFormat.Default)]
        public bool b_include_raw
        {
            get { return _b_include_raw ?? default(bool); }
            set { _b_include_raw = value; OnPropertyChanged("b_include_raw"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool b_include_rawSpecified
        {
            get { return _b_include_raw != null; }
            set { if (value == (_b_include_raw == null)) _b_include_raw = value ? this.b_include_raw : (bool?)null; }
        }
        private bool ShouldSerializeb_include_raw() { return b_include_rawSpecified; }
        private void Resetb_include_raw() { b_include_rawSpecified = false; }

        /// <summary>
        /// This is tag 5 in this message, unlike QueryTransactionPosWatchItem, where tag 5 is the
        /// watch item and the Gid list is tag 6.
        /// </summary>
        private readonly List<Gid> _text_source_gids = new List<Gid>();
        [ProtoMember(5, Name = @"text_source_gids", DataFormat = DataFormat.Default)]
        public List<Gid> text_source_gids
        {
            get { return _text_source_gids; }
        }

    #region INotifyPropertyChanged Members [Generated]

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    #endregion
        #region IExtensible Members

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Same start-time window, text-source lists and raw flag as QueryTransactionPosTimeRange, plus
    /// one WatchItem object at tag 5, which pushes text_source_gids to tag 6.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"QueryTransactionPosWatchItem")]
    public class QueryTransactionPosWatchItem : IExtensible, INotifyPropertyChanged
    {
        private ulong? _start_time_begin;
        [ProtoMember(1, IsRequired = false, Name = @"start_time_begin", DataFormat = DataFormat.FixedSize)]
        public ulong start_time_begin
        {
            get { return _start_time_begin ?? default(ulong); }
            set { _start_time_begin = value; OnPropertyChanged("start_time_begin"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool start_time_beginSpecified
        {
            get { return _start_time_begin != null; }
            // The same state-change-only toggle. Turning it on while unset stores 0 as an explicit
            // value.
            set { if (value == (_start_time_begin == null)) _start_time_begin = value ? this.start_time_begin : (ulong?)null; }
        }
        private bool ShouldSerializestart_time_begin() { return start_time_beginSpecified; }
        private void Resetstart_time_begin() { start_time_beginSpecified = false; }

        private ulong? _start_time_end;
        [ProtoMember(2, IsRequired = false, Name = @"start_time_end", DataFormat = DataFormat.FixedSize)]
        public ulong start_time_end
        {
            get { return _start_time_end ?? default(ulong); }
            set { _start_time_end = value; OnPropertyChanged("start_time_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool start_time_endSpecified
        {
            get { return _start_time_end != null; }
            set { if (value == (_start_time_end == null)) _start_time_end = value ? this.start_time_end : (ulong?)null; }
        }
        private bool ShouldSerializestart_time_end() { return start_time_endSpecified; }
        private void Resetstart_time_end() { start_time_endSpecified = false; }

        /// <summary>
        /// Readonly and never null. Callers fill it with Add, and decoding appends into it.
        /// </summary>
        private readonly List<byte[]> _text_source_ids = new List<byte[]>();
        [ProtoMember(3, Name = @"text_source_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> text_source_ids
        {
            get { return _text_source_ids; }
        }

        private bool? _b_include_raw;
        [ProtoMember(4, IsRequired = false, Name = @"b_include_raw", DataFormat = DataFormat.Default)]
        public bool b_include_raw
        {
            get { return _b_include_raw ?? default(bool); }
            set { _b_include_raw = value; OnPropertyChanged("b_include_raw"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool b_include_rawSpecified
        {
            get { return _b_include_raw != null; }
            set { if (value == (_b_include_raw == null)) _b_include_raw = value ? this.b_include_raw : (bool?)null; }
        }
        private bool ShouldSerializeb_include_raw() { return b_include_rawSpecified; }
        private void Resetb_include_raw() { b_include_rawSpecified = false; }

        /// <summary>
        /// A reference field with no Specified partner, so null itself means absent. protobuf-net
        /// writes nothing for a null reference, and DefaultValue(null) marks null as the default.
        /// </summary>
        private WatchItem _watch_item;
        [ProtoMember(5, IsRequired = false, Name = @"watch_item", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public WatchItem watch_item
        {
            // Returns the stored object itself, so changes made through it do not raise
            // PropertyChanged on this query.
            get { return _watch_item; }
            set { _watch_item = value; OnPropertyChanged("watch_item"); }
        }

        /// <summary>
        /// Tag 6 here, not 5 as in QueryTransactionPosTimeRange. Code that maps fields between the
        /// two messages must follow the tags, not the positions.
        /// </summary>
        private readonly List<Gid> _text_source_gids = new List<Gid>();
        [ProtoMember(6, Name = @"text_source_gids", DataFormat = DataFormat.Default)]
        public List<Gid> text_source_gids
        {
            get { return _text_source_gids; }
        }

    #region INotifyPropertyChanged Members [Generated]

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so that a derived type can observe or change notification. Without a subscriber
        /// the check skips the call, and setters still update the field.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    #endregion
        #region IExtensible Members

        /// <summary>
        /// Keeps any wire fields unknown to this contract, such as tags added by a newer peer, so
        /// that passing a decoded query on does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
