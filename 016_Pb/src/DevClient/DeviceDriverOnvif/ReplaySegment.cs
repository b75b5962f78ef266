/*
 * Describes one segment as an optional start and end (tags 1 and 2, unsigned 64-bit) plus an
 * optional string id (tag 3), in a protobuf-net message. Each value sits in a nullable backing
 * field, so an unset bound stays distinct from zero. The properties read 0 or "" when unset. The
 * Specified, ShouldSerialize and Reset members report and clear that state, so only assigned
 * fields are written. Value setters raise PropertyChanged.
 */
namespace Pb.DevClient.DeviceDriverOnvif
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReplaySegment")]
    public class ReplaySegment : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Example: a segment with only end = 500 set has _start null. start reads 0,
        /// startSpecified is false, and only tags 2 and, if set, 3 are written.
        /// </summary>
        private ulong? _start = default(ulong?);
        private ulong? _end = default(ulong?);
        private string _id = default(string);

        /// <summary>
        /// Written as a plain varint. The class does not check that start is not after end.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong start
        {
            get { return _start ?? default(ulong); }
            set { _start = value; this.OnPropertyChanged("start"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSpecified
        {
            get { return _start != null; }
            set
            {
                // Setting true on an unset start stores 0 explicitly, so it is written. Setting
                // false clears it to null. Neither raises PropertyChanged.
                if (value == (_start == null))
                    this._start = value ? this.start : (ulong?)null;
            }
        }

        private bool ShouldSerializestart()
        {
            return startSpecified;
        }

        private void Resetstart()
        {
            startSpecified = false;
        }

        /// <summary>
        /// Written as a plain varint of one to ten bytes. An unset end reads 0, just like an
        /// explicit zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong end
        {
            get { return _end ?? default(ulong); }
            set { _end = value; this.OnPropertyChanged("end"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool endSpecified
        {
            get { return _end != null; }
            set
            {
                // Same set/unset rule as startSpecified, applied to end.
                if (value == (_end == null))
                    this._end = value ? this.end : (ulong?)null;
            }
        }

        private bool ShouldSerializeend()
        {
            return endSpecified;
        }

        private void Resetend()
        {
            endSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // An unset id and an explicit empty id both read as ""; idSpecified tells them apart.
            get { return _id ?? ""; }
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set
            {
                // Setting true on an unset id stores "" explicitly, and setting false clears it.
                // Neither raises PropertyChanged.
                if (value == (_id == null))
                    this._id = value ? this.id : (string)null;
            }
        }

        private bool ShouldSerializeid()
        {
            return idSpecified;
        }

        private void Resetid()
        {
            idSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Holds extension data, including fields read under tags other than 1, 2 and 3.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
