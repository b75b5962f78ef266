/*
 * Carries one access record for protobuf-net: an entry Gid, a subject Gid and a Privileges message
 * at field numbers 1, 2 and 3. Each setter stores the reference and then raises PropertyChanged
 * with the member name, even when the same value is assigned again. Unknown fields met while
 * reading are kept in the extension object and written back out.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"AccessInfo")]
    [global::System.Serializable()]
    public class AccessInfo : IExtensible, INotifyPropertyChanged {

        /// <summary>
        /// A null reference leaves field 1 out of the encoded message, and DefaultValue(null) marks
        /// null as the default.
        /// </summary>
        private Gid _entry_gid;
        [ProtoMember(1, IsRequired = false, Name = @"entry_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Gid entry_gid {
            get { return _entry_gid; }
            set {
                _entry_gid = value;
                this.OnPropertyChanged("entry_gid");
            }
        }

        private Gid _subject_gid;
        [ProtoMember(2, IsRequired = false, Name = @"subject_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Gid subject_gid {
            get { return _subject_gid; }
            set {
                _subject_gid = value;
                this.OnPropertyChanged("subject_gid");
            }
        }

        private Privileges _privileges;
        [ProtoMember(3, IsRequired = false, Name = @"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
            // Copying the handler to a local first means an unsubscribe on another thread between
            // the null check and the call cannot turn the call into a null dereference.
            var __propertyChanged = this.PropertyChanged;
            if ((__propertyChanged != null)) {
                __propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
