/*
 * Carries per-entity privileges as a protobuf-net message with one repeated field of
 * EntitySpecificPrivilege entries. An extension object keeps any undeclared fields across a read
 * and rewrite.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessPermissions")]
    public class AccessPermissions : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Field 1 list is never null, and deserialization appends into it. Entries are kept in
        /// order, including duplicates, and changes to its contents raise no PropertyChanged.
        /// </summary>
        private readonly List<EntitySpecificPrivilege> _accessible_entities = new List<EntitySpecificPrivilege>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"accessible_entities", DataFormat = DataFormat.Default)]
        public List<EntitySpecificPrivilege> accessible_entities
        {
            get { return _accessible_entities; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private IExtension extensionObject;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
