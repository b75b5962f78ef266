/*
 * Lists the device identifiers a media attachment is taken from, plus an optional attach flag, as
 * a protobuf-net message. The list is fixed at construction and filled in place. The flag sits in
 * a nullable, so an unsent value differs from an explicit false, and its Specified,
 * ShouldSerialize and Reset members act on that null state.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Rules
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamMediaAttachmentSource")]
    public class RuleParamMediaAttachmentSource : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamMediaAttachmentSource() {}
        
        /// <summary>
        /// No setter and never null. Adding or removing devices raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _device_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> device_gids
        {
            get { return _device_gids; }
        }

        /// <summary>
        /// Reads false while null, and field 2 is written only after a value has been assigned or
        /// read.
        /// </summary>
        private bool? _attach = default(bool?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool attach
        {
            get { return _attach ?? false; }
            set { _attach = value; OnPropertyChanged("attach"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool attachSpecified
        {
            get { return _attach != null; }
            // Setting true on an unset flag stores false as an explicit value, setting false
            // clears it to null, and calls that match the current state are no-ops.
            set { if (value == (_attach == null)) _attach = value ? attach : (bool?)null; }
        }
        private bool ShouldSerializeattach() { return attachSpecified; }
        private void Resetattach() { attachSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local, so an unsubscribe between the check and the call cannot
        /// throw.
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
