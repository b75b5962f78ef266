/*
 * Pairs a repeated list of Gid values (field 3) with one optional Privileges message (field 4) for
 * protobuf-net. The list is fixed for the object's life and filled in place on read. Assigning
 * privileges raises PropertyChanged, but changes to the list do not.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"Permissions")]
    [global::System.Serializable()]
    public class Permissions : IExtensible, INotifyPropertyChanged {

        /// <summary>
        /// Tags 3 and 4 identify these members on the wire; renumbering them would make existing
        /// encoded data decode into the wrong members or land in the extension store.
        /// </summary>
        private readonly List<Gid> _gids = new List<Gid>();
        [ProtoMember(3, Name = @"gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Gid> gids => _gids;
        

        private Privileges _privileges;
        [ProtoMember(4, IsRequired = false, Name = @"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Privileges privileges {
            get { return _privileges; }
            set {
                _privileges = value;
                this.OnPropertyChanged("privileges");
            }
        }
        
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
