/*
 * Wraps a repeated list of user_defined_ralvibex_event_names strings as protobuf-net field 1. The
 * list instance never changes and is filled in place. Edits to it raise no PropertyChanged,
 * because OnPropertyChanged is never called here.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamUserDefinedArbitraryEventNameList")]
    public class RuleParamUserDefinedArbitraryEventNameList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamUserDefinedArbitraryEventNameList() {}
        
        /// <summary>
        /// Never null. Each string is written as its own field 1 entry, and a read into an existing
        /// instance appends to its entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _user_defined_ralvibex_event_names = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"user_defined_ralvibex_event_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> user_defined_ralvibex_event_names
        {
            get { return _user_defined_ralvibex_event_names; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler first means a subscriber removed on another thread mid-call cannot
        /// cause a null reference.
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
