/*
 * Carries one optional web identifier as protobuf-net field 1 and raises PropertyChanged on each
 * assignment. Fields the contract does not know are kept in a lazily created extension object.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamWeb")]
    public class RuleParamWeb : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamWeb() {}
        
        /// <summary>
        /// Starts null, meaning absent. Field 1 is written only after a value is set, and setting
        /// null removes it again.
        /// </summary>
        private global::Pb.CmnSys.Gid _web_gid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"web_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid web_gid
        {
            get { return _web_gid; }
            set { _web_gid = value; OnPropertyChanged("web_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Taking a local copy of the event keeps a concurrent unsubscribe from causing a null
        /// reference.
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
