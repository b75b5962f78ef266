/*
 * Holds an email's subject, body text and three recipient lists as a protobuf-net contract.
 * Subject and body keep a nullable backing string, so the serializer can tell an unset field from
 * an empty one, while their getters still return "" when unset. The recipient lists are created
 * once and exposed only for reading, so callers and the deserializer add to them in place. Setters
 * raise PropertyChanged, and unknown wire fields are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"EmailMessage")]
    public class EmailMessage : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field is absent; any set string, even "", counts as present and is
        /// written.
        /// </summary>
        private string _subject = null;
        [ProtoMember(1, IsRequired = false, Name = @"subject", DataFormat = DataFormat.Default)]
        public string subject
        {
            get => _subject ?? "";
            set { _subject = value; OnPropertyChanged(nameof(subject)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool subjectSpecified
        {
            get => _subject != null;
            // Acts only when presence would change: true on an unset subject stores "" (the
            // getter's fallback), false drops the value; this path raises no PropertyChanged.
            set { if (value == (_subject == null)) _subject = value ? this.subject : null; }
        }
        /// <summary>
        /// protobuf-net finds this pair by name: the first lets it skip an unset subject when
        /// writing, the second returns it to unset.
        /// </summary>
        private bool ShouldSerializesubject() => subjectSpecified;
        private void Resetsubject() => subjectSpecified = false;

        private string _body_text = null;
        [ProtoMember(2, IsRequired = false, Name = @"body_text", DataFormat = DataFormat.Default)]
        public string body_text
        {
            get => _body_text ?? "";
            set { _body_text = value; OnPropertyChanged(nameof(body_text)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool body_textSpecified
        {
            get => _body_text != null;
            set { if (value == (_body_text == null)) _body_text = value ? this.body_text : null; }
        }
        private bool ShouldSerializebody_text() => body_textSpecified;
        private void Resetbody_text() => body_textSpecified = false;

        /// <summary>
        /// Readonly and never null, so to_list.Add works on a fresh instance; adding, removing or
        /// clearing entries raises no PropertyChanged.
        /// </summary>
        private readonly List<string> _to_list = new List<string>();
        [ProtoMember(3, Name = @"to_list", DataFormat = DataFormat.Default)]
        public List<string> to_list
        {
            get { return _to_list; }
        }

        private readonly List<string> _cc_list = new List<string>();
        [ProtoMember(4, Name = @"cc_list", DataFormat = DataFormat.Default)]
        public List<string> cc_list
        {
            get { return _cc_list; }
        }

        private readonly List<string> _bcc_list = new List<string>();
        [ProtoMember(5, Name = @"bcc_list", DataFormat = DataFormat.Default)]
        public List<string> bcc_list
        {
            get { return _bcc_list; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
