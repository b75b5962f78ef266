/*
 * Holds one email, a subject, a body text and three recipient lists, as a protobuf-net message
 * with change notification. The two strings are optional: a null field means absent, the getters
 * hand back an empty string instead, and the Specified and ShouldSerialize members let the
 * serializer skip absent ones. The to, cc and bcc lists are repeated fields kept in readonly lists
 * that the object creates itself. Callers add and remove entries rather than replace a list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Email
{
  [global::ProtoBuf.ProtoContract(Name = @"EmailMessage")]
    [global::System.Serializable]
    public partial class EmailMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        #region SerializeableBaseViaOptions
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion 

    private string _subject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subject
        {
            get { return _subject ?? ""; }
            // Storing an empty string still marks the subject present, so it is written, while
            // storing null makes it absent again.
            set { _subject = value; OnPropertyChanged("subject"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool subjectSpecified
            {
              get { return _subject != null; }
              // Setting true on an absent subject stores "" from the getter; setting false drops
              // the stored text; neither raises PropertyChanged.
              set { if(value == (_subject == null)){ _subject = value ? subject : null; } }
            }
            private bool ShouldSerializesubject() { return subjectSpecified; }
            private void Resetsubject() { subjectSpecified = false; }
        private string _body_text;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"body_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string body_text
        {
            get { return _body_text ?? ""; }
            set { _body_text = value; OnPropertyChanged("body_text"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool body_textSpecified
            {
              get { return _body_text != null; }
              set { if(value == (_body_text == null)){ _body_text = value ? body_text : null; } }
            }
            private bool ShouldSerializebody_text() { return body_textSpecified; }
            private void Resetbody_text() { body_textSpecified = false; }
        /// <summary>
        /// Created with the object and never replaced, so reading a message adds into this same
        /// list. Edits to its contents raise no PropertyChanged, and an empty list puts nothing on
        /// the wire.
        /// </summary>
        private readonly List<string> _to_list = new List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"to_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> to_list { get { return _to_list; } }

        private readonly List<string> _cc_list = new List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"cc_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> cc_list { get { return _cc_list; } }

        private readonly List<string> _bcc_list = new List<string>();
        [global::ProtoBuf.ProtoMember(5, Name = @"bcc_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> bcc_list { get { return _bcc_list; } }
        /// <summary>
        /// Keeps fields met while reading that have no member here; it is created on first request
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
