/*
 * Declares StorageHeaderMosaic, which holds two packed lists of unsigned integers, vstream_id and
 * vstream_size. Both lists are created once and exposed without setters, so callers and
 * protobuf-net fill them in place.
 */
namespace Pb.Media
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StorageHeaderMosaic")]
    public class StorageHeaderMosaic : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and never null; an empty list writes nothing for field 1. The class keeps no
        /// link between the length of this list and that of vstream_size.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _vstream_id = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Packed writes all values as one length-delimited run of varints: the values 1, 2 and 300
        /// become the tag, a length of 4, then the bytes 01 02 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"vstream_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> vstream_id
        {
            // Adding or removing items does not raise PropertyChanged, because no setter exists to
            // raise it.
            get { return _vstream_id; }
        }

        private readonly global::System.Collections.Generic.List<uint> _vstream_size = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(2, Name=@"vstream_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> vstream_size
        {
            get { return _vstream_size; }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
