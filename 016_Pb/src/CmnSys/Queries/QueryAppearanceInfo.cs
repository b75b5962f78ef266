/*
 * Describes one appearance query as a protobuf-net message: a source device Gid plus three
 * optional scalars, a fixed 64-bit time and two varint integers. Each scalar sits in a nullable
 * field, so unset differs from 0. Its getter falls back to 0, and its Specified property reports
 * presence. ShouldSerialize and Reset methods let the serializer skip an unset field or clear it.
 * Value setters raise PropertyChanged, and unknown wire fields are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.Queries
{
    [Serializable, ProtoContract(Name = @"QueryAppearanceInfo")]
    public class QueryAppearanceInfo : IExtensible, INotifyPropertyChanged
    {
        public QueryAppearanceInfo()
        {
        }

        private Gid _source_device_gid;
        [ProtoMember(1, IsRequired = false, Name = @"source_device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid source_device_gid
        {
            get { return _source_device_gid; }
            set { _source_device_gid = value; OnPropertyChanged("source_device_gid"); }
        }

        private ulong? _source_time;
        /// <summary>
        /// FixedSize writes the value as fixed64, always eight bytes, instead of a varint.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"source_time", DataFormat = DataFormat.FixedSize)]
        public ulong source_time
        {
            // An unset time reads as 0, so check source_timeSpecified to tell it from an explicit
            // 0.
            get { return _source_time ?? default(ulong); }
            set { _source_time = value; OnPropertyChanged("source_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool source_timeSpecified
        {
            get { return _source_time != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // an unset field stores the getter's fallback, so it becomes an explicit 0 that
                // will be serialized. Setting false clears it back to null. Unlike the value
                // setter, this raises no PropertyChanged.
                if (value == (_source_time == null)) _source_time = value ? source_time : (ulong?)null;
            }
        }
        /// <summary>
        /// Named to match the ShouldSerialize pattern that protobuf-net looks up, so fields never
        /// assigned stay off the wire.
        /// </summary>
        private bool ShouldSerializesource_time() { return source_timeSpecified; }
        private void Resetsource_time() { source_timeSpecified = false; }

        private uint? _source_object_id;
        /// <summary>
        /// TwosComplement on a uint encodes it as a plain varint, so small ids take fewer bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"source_object_id", DataFormat = DataFormat.TwosComplement)]
        public uint source_object_id
        {
            get { return _source_object_id ?? default(uint); }
            set { _source_object_id = value; OnPropertyChanged("source_object_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool source_object_idSpecified
        {
            get { return _source_object_id != null; }
            set
            {
                if (value == (_source_object_id == null)) _source_object_id = value ? source_object_id : (uint?)null;
            }
        }
        private bool ShouldSerializesource_object_id() { return source_object_idSpecified; }
        private void Resetsource_object_id() { source_object_idSpecified = false; }

        private uint? _generator_id;
        [ProtoMember(4, IsRequired = false, Name = @"generator_id", DataFormat = DataFormat.TwosComplement)]
        public uint generator_id
        {
            get { return _generator_id ?? default(uint); }
            set { _generator_id = value; OnPropertyChanged("generator_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool generator_idSpecified
        {
            get { return _generator_id != null; }
            set
            {
                if (value == (_generator_id == null)) _generator_id = value ? generator_id : (uint?)null;
            }
        }
        private bool ShouldSerializegenerator_id() { return generator_idSpecified; }
        private void Resetgenerator_id() { generator_idSpecified = false;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
