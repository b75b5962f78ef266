/*
 * Wraps a repeated list of AccessInfo records as field 1, so a whole set of records encodes as one
 * protobuf-net message with no other state besides the extension store for unknown fields.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"AccessInfosVect")]
    [global::System.Serializable()]
    public class AccessInfosVect : IExtensible, INotifyPropertyChanged {

        /// <summary>
        /// The list is created once and never replaced; reading appends decoded items to it, and
        /// Add or Remove raise no PropertyChanged event.
        /// </summary>
        private readonly List<AccessInfo> _items = new List<AccessInfo>();
        [ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AccessInfo> items => _items;
        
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
