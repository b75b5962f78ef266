/*
 * Carries a single repeated list of MultiPie68Landmark entries for protobuf-net. No scalar member
 * has presence tracking, so only the list and preserved unknown fields are serialized.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"FaceLandmarks")]
    public class FaceLandmarks : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list is created once and never replaced, so callers and the deserializer add entries
        /// in place. The code imposes no count on the list, and list edits raise no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MultiPie68Landmark> _multi_pie_68_landmarks = new global::System.Collections.Generic.List<MultiPie68Landmark>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"multi_pie_68_landmarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MultiPie68Landmark> multi_pie_68_landmarks => _multi_pie_68_landmarks;
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
