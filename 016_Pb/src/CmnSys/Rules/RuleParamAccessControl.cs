/*
 * Carries one optional access-control identifier as a protobuf-net message and raises
 * PropertyChanged each time the identifier is assigned. Fields read from the wire that the
 * contract does not define are held in a lazily created extension object, so they survive a read
 * followed by a write.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAccessControl")]
    public class RuleParamAccessControl : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAccessControl() {}
        
        /// <summary>
        /// Null means the field is absent, and protobuf-net writes field 1 only once a value has
        /// been assigned.
        /// </summary>
        private global::Pb.CmnSys.Gid _access_control_gid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid access_control_gid
        {
            get { return _access_control_gid; }
            set { _access_control_gid = value; OnPropertyChanged("access_control_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a subscriber removed between the null check and
        /// the call cannot cause a null reference.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
