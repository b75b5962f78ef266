/*
 * Defines protobuf-net message contracts for query requests. QueryTransactionPosLines carries a
 * fixed-width time, before/after line counts, two repeated lists of text-source identifiers and a
 * raw-inclusion flag. Three further contracts each carry only a repeated list of byte-array uuids,
 * and one carries no fields at all. Optional scalars sit in nullable backing fields so that an
 * unset field is distinct from its default value. The matching Specified property and the private
 * ShouldSerialize/Reset pair let protobuf-net omit unset fields and clear them. Scalar setters
 * raise PropertyChanged, while list properties expose one fixed list that callers fill in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Queries
{
    [global::System.Serializable, ProtoContract(Name = @"QueryTransactionPosLines")]
    public class QueryTransactionPosLines : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A null value means field 1 is absent, and the getter then returns 0, so reading time
        /// cannot tell "unset" from "set to zero"; check timeSpecified for that.
        /// </summary>
        private ulong? _time;
        /// <summary>
        /// FixedSize makes protobuf-net write this as a fixed64 value, always eight bytes, instead
        /// of a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = DataFormat.FixedSize)]
        public ulong time
        {
            get { return _time ?? default(ulong); }
            set
            {
                _time = value;
                OnPropertyChanged("time");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set
            {
                // This acts only when the requested state differs from the current one. On a fresh
                // object, timeSpecified = true stores this.time, which is 0, so field 1 is then
                // written as 0. Setting false on a present value nulls it. No PropertyChanged
                // event is raised on this path.
                if (value == (_time == null))
                {
                    this._time = value ? this.time : (ulong?)null;
                }
            }
        }

        /// <summary>
        /// protobuf-net finds these private methods by their ShouldSerialize/Reset name pattern, so
        /// renaming the property without renaming them breaks the omission of unset fields.
        /// </summary>
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }

        private uint? _min_lines_before;
        /// <summary>
        /// TwosComplement gives plain varint encoding, so small counts such as 3 take a single byte
        /// on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"min_lines_before", DataFormat = DataFormat.TwosComplement)]
        public uint min_lines_before
        {
            get { return _min_lines_before ?? default(uint); }
            set
            {
                _min_lines_before = value;
                OnPropertyChanged("min_lines_before");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool min_lines_beforeSpecified
        {
            get { return _min_lines_before != null; }
            set
            {
                // Same presence toggle as timeSpecified: true on an unset field stores 0, and
                // false discards the stored count.
                if (value == (_min_lines_before == null))
                {
                    this._min_lines_before = value ? this.min_lines_before : (uint?)null;
                }
            }
        }

        private bool ShouldSerializemin_lines_before() { return min_lines_beforeSpecified; }
        private void Resetmin_lines_before() { min_lines_beforeSpecified = false; }

        private uint? _min_lines_after;
        [ProtoMember(3, IsRequired = false, Name = @"min_lines_after", DataFormat = DataFormat.TwosComplement)]
        public uint min_lines_after
        {
            get { return _min_lines_after ?? default(uint); }
            set
            {
                _min_lines_after = value;
                OnPropertyChanged("min_lines_after");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool min_lines_afterSpecified
        {
            get { return _min_lines_after != null; }
            set
            {
                if (value == (_min_lines_after == null))
                {
                    this._min_lines_after = value ? this.min_lines_after : (uint?)null;
                }
            }
        }

        private bool ShouldSerializemin_lines_after() { return min_lines_afterSpecified; }
        private void Resetmin_lines_after() { min_lines_afterSpecified = false; }

        /// <summary>
        /// The list is readonly and never replaced, so deserialization appends to it and callers
        /// add or remove items in place. An empty list writes nothing, and each element becomes its
        /// own length-delimited entry.
        /// </summary>
        private readonly List<byte[]> _text_source_ids = new List<byte[]>();
        [ProtoMember(4, Name = @"text_source_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> text_source_ids
        {
            get { return _text_source_ids; }
        }

        private bool? _b_include_raw;
        /// <summary>
        /// The same nullable pattern applies, so an unset flag reads as false, and
        /// b_include_rawSpecified is the only way to tell it apart from an explicit false.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"b_include_raw", DataFormat = DataFormat.Default)]
        public bool b_include_raw
        {
            get { return _b_include_raw ?? default(bool); }
            set
            {
                _b_include_raw = value;
                OnPropertyChanged("b_include_raw");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool b_include_rawSpecified
        {
            get { return _b_include_raw != null; }
            set
            {
                if (value == (_b_include_raw == null))
                {
                    this._b_include_raw = value ? this.b_include_raw : (bool?)null;
                }
            }
        }

        private bool ShouldSerializeb_include_raw() { return b_include_rawSpecified; }
        private void Resetb_include_raw() { b_include_rawSpecified = false; }

        private readonly List<Gid> _text_source_gids = new List<Gid>();

        /// <summary>
        /// Field 6 is a repeated field of Gid elements held beside the byte-array list in field 4.
        /// Both are serialized independently, and nothing here checks one against the other.
        /// </summary>
        [ProtoMember(6, Name = @"text_source_gids", DataFormat = DataFormat.Default)]
        public List<Gid> text_source_gids
        {
            get { return _text_source_gids; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the scalar setters call this, so adding to a list or toggling a Specified property
        /// raises no event.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// GetExtensionObject creates this lazily only when createIfMissing is true; it holds any
        /// wire fields not declared in this contract.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    [global::System.Serializable, ProtoContract(Name = @"QueryTransactDataFormat")]
    public class QueryTransactDataFormat : IExtensible, INotifyPropertyChanged
    {
        private readonly List<byte[]> _uuids = new List<byte[]>();

        /// <summary>
        /// A repeated bytes field, read and written in the same way as text_source_ids: it is
        /// filled in place and writes nothing when empty.
        /// </summary>
        [ProtoMember(1, Name = @"uuids", DataFormat = DataFormat.Default)]
        public List<byte[]> uuids
        {
            get { return _uuids; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, ProtoContract(Name = @"QueryTransactWatchGroup")]
    public class QueryTransactWatchGroup : IExtensible, INotifyPropertyChanged
    {
        private readonly List<byte[]> _uuids = new List<byte[]>();

        /// <summary>
        /// The same single repeated uuids layout as QueryTransactDataFormat, so both produce
        /// identical bytes for the same list and the wire alone does not tell them apart.
        /// </summary>
        [ProtoMember(1, Name = @"uuids", DataFormat = DataFormat.Default)]
        public List<byte[]> uuids
        {
            get { return _uuids; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, ProtoContract(Name = @"QueryTransactTextSource")]
    public class QueryTransactTextSource : IExtensible, INotifyPropertyChanged
    {
        private readonly List<byte[]> _uuids = new List<byte[]>();

        /// <summary>
        /// Again a lone repeated bytes field 1; only the contract type the caller picks gives the
        /// uuids their meaning.
        /// </summary>
        [ProtoMember(1, Name = @"uuids", DataFormat = DataFormat.Default)]
        public List<byte[]> uuids
        {
            get { return _uuids; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so every instance serializes to an empty message, plus any extension
    /// fields that were kept.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"QuerySupportedFacetCapabilities")]
    public class QuerySupportedFacetCapabilities : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
