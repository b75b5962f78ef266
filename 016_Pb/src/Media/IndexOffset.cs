/*
 * Carries an unsigned index paired with a signed offset as a two-field protobuf-net message, each
 * field nullable so absence differs from 0. Each field has a `Specified` flag and
 * `ShouldSerialize`/`Reset` hooks, value setters raise `PropertyChanged`, and unknown wire fields
 * are kept for round trips.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Media
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"IndexOffset")]
    public class IndexOffset : IExtensible, INotifyPropertyChanged
    {
        private uint? _index;
        private int? _offset;

        [ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public uint index
        {
            get { return _index ?? default(uint); }
            set { _index = value; this.OnPropertyChanged("index"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indexSpecified
        {
            get { return _index != null; }
            // Only changes state when it differs: true on an unset index stores 0, and false nulls
            // the field.
            set { if (value == (_index == null)) _index = value ? index : (uint?)null; }
        }

        private bool ShouldSerializeindex() => indexSpecified;

        private void Resetindex() => indexSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"offset", DataFormat = DataFormat.TwosComplement)]
        public int offset
        {
            // Signed offset written as a plain varint. It reads 0 when unset.
            get { return _offset ?? default(int); }
            set { _offset = value; this.OnPropertyChanged("offset"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool offsetSpecified
        {
            get { return _offset != null; }
            set { if (value == (_offset == null)) _offset = value ? offset : (int?)null; }
        }

        private bool ShouldSerializeoffset() => offsetSpecified;

        private void Resetoffset() => offsetSpecified = false;

        /// <summary>
        /// Stores fields not known to this contract, created lazily by protobuf-net.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copy first so a concurrent unsubscribe cannot null the delegate before it is
            // invoked.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
