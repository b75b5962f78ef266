/*
 * Carries one optional NodeReference under tag 1. The layout matches BodyBye, but it is a distinct
 * message type.
 */
namespace Pb.CmnSys.Discovery
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BodyResolve")]
    public class BodyResolve : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent. Assigning raises PropertyChanged for nodeReference, but changes
        /// inside the referenced object are raised by that object, not by this one.
        /// </summary>
        private NodeReference _nodeReference;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nodeReference", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NodeReference nodeReference
        {
            get {
                return _nodeReference;
            }
            set {
                _nodeReference = value;
                OnPropertyChanged("nodeReference");
            }
        }

        /// <summary>
        /// Keeps unknown wire fields for round trips, created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
