/*
 * Carries one optional map identifier as protobuf-net field 1 and raises PropertyChanged each time
 * it is assigned. Undefined wire fields are preserved in a lazily created extension object.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamMap")]
    public class RuleParamMap : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamMap() {}
        
        /// <summary>
        /// Null means absent, and no bytes are written for field 1 until a value is set.
        /// </summary>
        private global::Pb.CmnSys.Gid _map_gid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid map_gid
        {
            get { return _map_gid; }
            set { _map_gid = value; OnPropertyChanged("map_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied first, so removing the last subscriber mid-call cannot cause a
        /// null reference.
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
