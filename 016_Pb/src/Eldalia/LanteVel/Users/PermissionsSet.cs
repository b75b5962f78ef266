/*
 * Collects Permissions messages into one repeated field 1, giving a single protobuf-net message
 * for a whole set. Each element keeps its own Gid list and Privileges.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"PermissionsSet")]
    [global::System.Serializable()]
    public class PermissionsSet : IExtensible, INotifyPropertyChanged {

        /// <summary>
        /// An empty list writes nothing for field 1, so an empty set and one never filled encode
        /// the same. Duplicates are kept, in order.
        /// </summary>
        private readonly List<Permissions> _permissions = new List<Permissions>();
        [ProtoMember(1, Name = @"permissions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Permissions> permissions => _permissions;
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var __propertyChanged = this.PropertyChanged;
            if ((__propertyChanged != null)) {
                __propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
