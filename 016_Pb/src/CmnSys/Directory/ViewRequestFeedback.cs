/*
 * Describes feedback on one view request: a RequestType, a path string, a LocalizedString message,
 * and three unsigned numbers for severity, prompt type and prompt action. The scalar fields sit in
 * nullable backing fields whose getters substitute REQUEST_TYPE_CREATE, an empty string or 0 when
 * unset. The paired Specified and ShouldSerialize members report true presence to protobuf-net.
 * The message reference counts as present only when non-null, and each setter raises
 * PropertyChanged.
 */
using Pb.CmnSys;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Directory
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"ViewRequestFeedback")]
    public class ViewRequestFeedback : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The fallback is REQUEST_TYPE_CREATE, so an unset type reads the same as an explicit
        /// create; request_typeSpecified tells the two apart.
        /// </summary>
        private Pb.CmnSys.Directory.RequestType? _request_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Directory.RequestType request_type
        {
            get { return _request_type ?? RequestType.REQUEST_TYPE_CREATE; }
            set
            {
                _request_type = value;
                OnPropertyChanged("request_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool request_typeSpecified
        {
            get { return _request_type != null; }
            set
            {
                // Enabling on an unset field pins REQUEST_TYPE_CREATE as a written value;
                // disabling clears it.
                if (value == (_request_type == null))
                    _request_type = value ? this.request_type : (Pb.CmnSys.Directory.RequestType?)null;
            }
        }
        private bool ShouldSerializerequest_type() { return request_typeSpecified; }
        private void Resetrequest_type() { request_typeSpecified = false; }


        private string _path;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string path
        {
            // Unset reads as an empty string. Assigning null later makes the path unset again and
            // still raises PropertyChanged.
            get { return _path ?? ""; }
            set
            {
                _path = value;
                OnPropertyChanged("path");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pathSpecified
        {
            get { return _path != null; }
            set
            {
                if (value == (_path == null))
                    _path = value ? this.path : (string)null;
            }
        }
        private bool ShouldSerializepath() { return pathSpecified; }
        private void Resetpath() { pathSpecified = false; }

        /// <summary>
        /// Has no Specified pair. Null means absent, and it is the value DefaultValue(null) names
        /// as the one to omit.
        /// </summary>
        private Pb.CmnSys.LocalizedString _message;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.LocalizedString message
        {
            get { return _message; }
            set
            {
                _message = value;
                OnPropertyChanged("message");
            }
        }


        private uint? _severity_level;
        /// <summary>
        /// Written as an unsigned varint of one to five bytes: a value of 1 takes one byte, and
        /// uint.MaxValue takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"severity_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint severity_level
        {
            // Unset reads as 0, the same as an explicit 0; severity_levelSpecified separates the
            // two.
            get { return _severity_level ?? default(uint); }
            set
            {
                _severity_level = value;
                OnPropertyChanged("severity_level");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool severity_levelSpecified
        {
            get { return _severity_level != null; }
            set
            {
                // Example: with severity unset, setting the flag to true stores 0, so field 4 is
                // serialized as 0. Setting it to true again changes nothing.
                if (value == (_severity_level == null))
                    _severity_level = value ? this.severity_level : (uint?)null;
            }
        }
        private bool ShouldSerializeseverity_level() { return severity_levelSpecified; }
        private void Resetseverity_level() { severity_levelSpecified = false; }


        private uint? _prompt_type;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"prompt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint prompt_type
        {
            // Falls back to 0 when unset. No range is enforced, so any uint is accepted and
            // stored.
            get { return _prompt_type ?? default(uint); }
            set
            {
                _prompt_type = value;
                OnPropertyChanged("prompt_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prompt_typeSpecified
        {
            get { return _prompt_type != null; }
            set
            {
                // Follows the same state-change rule as the other flags. No PropertyChanged is
                // raised here, so bound views are not told when the field becomes present or
                // absent.
                if (value == (_prompt_type == null))
                    _prompt_type = value ? this.prompt_type : (uint?)null;
            }
        }
        private bool ShouldSerializeprompt_type() { return prompt_typeSpecified; }
        private void Resetprompt_type() { prompt_typeSpecified = false; }


        private uint? _prompt_action;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"prompt_action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint prompt_action
        {
            // Independent of prompt_type: either can be set without the other.
            get { return _prompt_action ?? default(uint); }
            set
            {
                _prompt_action = value;
                OnPropertyChanged("prompt_action");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prompt_actionSpecified
        {
            get { return _prompt_action != null; }
            set
            {
                if (value == (_prompt_action == null))
                    _prompt_action = value ? this.prompt_action : (uint?)null;
            }
        }
        /// <summary>
        /// Consulted by protobuf-net before writing field 6. Returning false keeps an unset action
        /// off the wire.
        /// </summary>
        private bool ShouldSerializeprompt_action() { return prompt_actionSpecified; }
        private void Resetprompt_action() { prompt_actionSpecified = false; }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // Invoking the local copy keeps the call safe from a concurrent unsubscribe after the
            // null check.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily created store for fields not declared in this contract.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
