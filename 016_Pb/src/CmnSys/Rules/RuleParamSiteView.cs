/*
 * An empty protobuf-net message: it declares no fields, so an instance serializes to nothing
 * except any unknown fields kept from an earlier read.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamSiteView")]
    public class RuleParamSiteView : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamSiteView() {}

        /// <summary>
        /// Created only when protobuf-net needs to store or hand back fields the contract does not
        /// define.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No member here calls it, but a derived class can use it to raise PropertyChanged.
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
