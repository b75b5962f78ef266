/*
 * Pairs one access-control entity id with the Privileges granted on it, as a protobuf-net message
 * used for the elements of AccessPermissions.accessible_entities. Both members are message
 * references that signal absence by null, so there are no Specified members. Undeclared fields go
 * to the extension object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntitySpecificPrivilege")]
    public class EntitySpecificPrivilege : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Field 1. Null means no entity is named, and nothing is written for it.
        /// </summary>
        private Pb.CmnSys.AccessControl.AccessControlId _access_control_entity;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"access_control_entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId access_control_entity
        {
            get { return _access_control_entity; }
            set
            {
                _access_control_entity = value;
                OnPropertyChanged("access_control_entity");
            }
        }

        /// <summary>
        /// Field 2 stores the reference as assigned. Changes made to that Privileges object
        /// afterwards raise no PropertyChanged here; only replacing the reference does.
        /// </summary>
        private global::Pb.CmnSys.Users.Privileges _privileges;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Users.Privileges privileges
        {
            get { return _privileges; }
            set
            {
                _privileges = value;
                OnPropertyChanged("privileges");
            }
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
