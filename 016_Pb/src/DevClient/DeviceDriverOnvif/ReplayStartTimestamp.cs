/*
 * Pairs an optional unsigned 64-bit time (tag 1) with an optional string id (tag 2) as a
 * protobuf-net message; it is the element type of ReplayStartTimestampList. Each value lives in a
 * nullable field where null means unset: time reads 0 and id reads "" when unset. timeSpecified
 * and idSpecified, with their ShouldSerialize and Reset pairs, report and clear that state, so
 * only assigned fields are written. Value setters raise PropertyChanged.
 */
namespace Pb.DevClient.DeviceDriverOnvif
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReplayStartTimestamp")]
    public class ReplayStartTimestamp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private ulong? _time = default(ulong?);
        private string _id = default(string);

        /// <summary>
        /// Plain varint: 0 takes one byte and ulong.MaxValue takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time
        {
            get { return _time ?? default(ulong); }
            set { _time = value; this.OnPropertyChanged("time"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set
            {
                // Setting true on an unset time stores 0 explicitly, and setting false clears it.
                // Neither raises PropertyChanged.
                if (value == (_time == null))
                    this._time = value ? this.time : (ulong?)null;
            }
        }

        private bool ShouldSerializetime()
        {
            return timeSpecified;
        }

        private void Resettime()
        {
            timeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // Unset and explicit empty both read as ""; use idSpecified to tell them apart.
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
                // Setting true on an unset id stores "" so it is written; setting false clears it
                // without an event.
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
        /// Holds extension data, including fields read under tags other than 1 and 2.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
