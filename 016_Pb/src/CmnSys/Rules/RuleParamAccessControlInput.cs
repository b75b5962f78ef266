/*
 * Wraps a single optional access-control identifier as protobuf-net field 1. Assigning it raises
 * PropertyChanged. Unknown wire fields are kept in a lazily built extension object, so they are
 * not lost on re-serialization.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAccessControlInput")]
    public class RuleParamAccessControlInput : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAccessControlInput() {}
        
        /// <summary>
        /// Starts null, meaning unset. Nothing is written for field 1 until a value is assigned,
        /// and assigning null makes it absent again.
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
        /// Reads the event into a local before testing it, so a concurrent unsubscribe cannot leave
        /// a null delegate to invoke.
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
