/*
 * Wraps a repeated list of names as protobuf-net field 1. The list object never changes and is
 * filled in place. Adding to it raises no PropertyChanged, because nothing here calls
 * OnPropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAnalyticsNameList")]
    public class RuleParamAnalyticsNameList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAnalyticsNameList() {}
        
        /// <summary>
        /// Never null, and an empty list writes nothing. Deserializing into an instance that
        /// already has names appends the read ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _names = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> names
        {
            get { return _names; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy means a subscriber removed on another thread between the check and the
        /// call cannot cause a null reference.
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
