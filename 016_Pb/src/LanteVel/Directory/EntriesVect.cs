/*
 * Wraps a repeated list of Entry messages under tag 1, so that a sequence of entries can travel as
 * one message.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntriesVect")]
    public class EntriesVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list is readonly and getter-only, so callers and the deserializer add to this one
        /// instance. Adding or removing items raises no PropertyChanged, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Entry> _items = new global::System.Collections.Generic.List<Entry>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Entry> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every assignment, even when the value is unchanged. The null-conditional call
        /// skips it when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
