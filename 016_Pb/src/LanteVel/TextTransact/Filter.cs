/*
 * Protocol-buffer message classes for text filtering, mapped with protobuf-net. Filter is the
 * outer message: it holds a SearchString and up to four nested filter messages, of which only
 * FilterReplaceText carries data and the rest are empty. Scalar and string fields keep a nullable
 * backing field, so an unset field can be told apart from one set to its default. The public
 * getter hides that difference, and the matching Specified property and the ShouldSerialize and
 * Reset methods expose it. Every property setter raises PropertyChanged, and each class keeps its
 * own extension object so fields not known to the contract survive a read and a write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.TextTransact{
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SearchString")]
    [global::System.Serializable()]
    public partial class SearchString : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null here means the field was absent from the message or never assigned; that state is
        /// what search_stringSpecified reports and what decides whether field 1 is written.
        /// </summary>
        private string _search_string;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"search_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string search_string
        {
            // Never returns null: an unset field reads as an empty string, so callers cannot use
            // this getter to tell absent from empty and must check search_stringSpecified instead.
            get { return _search_string ?? string.Empty; }
            set
            {
                _search_string = value;
                // Raised after the store and without comparing old and new values, so assigning
                // the same string again still notifies listeners; assigning null clears the field
                // and makes search_stringSpecified false.
                OnPropertyChanged("search_string");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool search_stringSpecified
        {
            get { return _search_string != null;  }
            // Acts only when the requested state differs from the current one: true on an unset
            // field stores the getter's fallback (an empty string), so an empty field 1 is then
            // written; false on a set field drops the value; true on a set field keeps it. This
            // setter raises no PropertyChanged.
            set { if (value == (_search_string == null)) _search_string = value ? this.search_string : (string)null; }
        }
        /// <summary>
        /// Found by naming convention, these let protobuf-net and component-model tooling skip an
        /// unset field and reset it by clearing the Specified flag.
        /// </summary>
        private bool ShouldSerializesearch_string() => search_stringSpecified;
        private void Resetsearch_string() => search_stringSpecified = false;
        
        private SearchStringType? _search_type;
        /// <summary>
        /// TwosComplement writes the enum's numeric value as a plain varint, so a negative value
        /// would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"search_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SearchStringType search_type
        {
            // Unset reads as STRING_STRING_TYPE_NONE; only search_typeSpecified shows whether that
            // value was actually sent.
            get { return _search_type ?? SearchStringType.STRING_STRING_TYPE_NONE; }
            set
            {
                _search_type = value;
                OnPropertyChanged("search_type");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool search_typeSpecified
        {
            get { return _search_type != null;  }
            set { if (value == (_search_type == null)) _search_type = value ? this.search_type : (SearchStringType?)null; }
        }
        private bool ShouldSerializesearch_type() => search_typeSpecified;
        private void Resetsearch_type() => search_typeSpecified = false;
        
        private int? _search_flags;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"search_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int search_flags
        {
            // Unset reads as 0. Worked case: on a new object search_flags is 0 and
            // search_flagsSpecified is false; after search_flagsSpecified = true the field holds 0
            // and is written; after search_flags = 0 the stored state is the same, but
            // PropertyChanged is raised.
            get { return _search_flags ?? default(int); }
            set
            {
                _search_flags = value;
                OnPropertyChanged("search_flags");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool search_flagsSpecified
        {
            get { return _search_flags != null;  }
            set { if (value == (_search_flags == null)) _search_flags = value ? this.search_flags : (int?)null; }
        }
        private bool ShouldSerializesearch_flags() => search_flagsSpecified;
        private void Resetsearch_flags() => search_flagsSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member used by protobuf-net; Extensible.GetExtensionObject creates
        /// the backing store on demand only when createIfMissing is true, and that store keeps
        /// unrecognised fields so they are written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null test, so a subscriber removed on
            // another thread between the test and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"CodePage")]
    [global::System.Serializable()]
    public partial class CodePage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Same presence pattern as SearchString: null means unset and code_page_aliasSpecified is
        /// false.
        /// </summary>
        private string _code_page_alias;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"code_page_alias", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string code_page_alias
        {
            // Unset reads as an empty string, which is indistinguishable here from an alias that
            // was sent empty.
            get { return _code_page_alias ?? string.Empty; }
            set
            {
                _code_page_alias = value;
                OnPropertyChanged("code_page_alias");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool code_page_aliasSpecified
        {
            get { return _code_page_alias != null;  }
            // Setting true on an unset alias stores an empty string, so field 1 is written empty;
            // setting false removes it.
            set { if (value == (_code_page_alias == null)) _code_page_alias = value ? this.code_page_alias : (string)null; }
        }
        private bool ShouldSerializecode_page_alias() => code_page_aliasSpecified;
        private void Resetcode_page_alias() => code_page_aliasSpecified = false;
        
        /// <summary>
        /// Independent of code_page_alias: either, both or neither of the two strings may be
        /// present.
        /// </summary>
        private string _friendly_loc_key;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"friendly_loc_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string friendly_loc_key
        {
            get { return _friendly_loc_key ?? string.Empty; }
            set
            {
                _friendly_loc_key = value;
                OnPropertyChanged("friendly_loc_key");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool friendly_loc_keySpecified
        {
            get { return _friendly_loc_key != null;  }
            set { if (value == (_friendly_loc_key == null)) _friendly_loc_key = value ? this.friendly_loc_key : (string)null; }
        }
        private bool ShouldSerializefriendly_loc_key() => friendly_loc_keySpecified;
        private void Resetfriendly_loc_key() => friendly_loc_keySpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"FilterIgnoreText")]
    [global::System.Serializable()]
    public partial class FilterIgnoreText : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// FilterIgnoreText has no fields, so its meaning lies only in being present: a non-null
        /// instance on Filter is still written as a tag plus a zero length, while null writes
        /// nothing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"FilterReplaceText")]
    [global::System.Serializable()]
    public partial class FilterReplaceText : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _output_text;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"output_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string output_text
        {
            // Unset reads as an empty string; check output_textSpecified to tell an empty
            // replacement that was sent from one that was absent.
            get { return _output_text ?? string.Empty; }
            set
            {
                _output_text = value;
                OnPropertyChanged("output_text");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool output_textSpecified
        {
            get { return _output_text != null;  }
            // Setting true on an unset field stores an empty string, so an empty output_text is
            // then written as field 1.
            set { if (value == (_output_text == null)) _output_text = value ? this.output_text : (string)null; }
        }
        private bool ShouldSerializeoutput_text() => output_textSpecified;
        private void Resetoutput_text() => output_textSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"FilterLineBreak")]
    [global::System.Serializable()]
    public partial class FilterLineBreak : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Like FilterIgnoreText, carries no data; whether the object is present on Filter is the
        /// only information it gives.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"FilterRemoveEmptyLines")]
    [global::System.Serializable()]
    public partial class FilterRemoveEmptyLines : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Also empty; assigning a new instance to filter_remove_empty_lines is what puts field 103
        /// on the wire.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::ProtoBuf.ProtoContractAttribute(Name=@"Filter")]
    [global::System.Serializable()]
    public partial class Filter : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Message-typed fields have no Specified flag: null is the unset state, matching the
        /// DefaultValue of null declared below, and a null field is not written.
        /// </summary>
        private SearchString _search_text = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"search_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SearchString))]
        public SearchString search_text
        {
            // Returns null when unset, so callers must check before reading search_string or the
            // other members.
            get { return _search_text; }
            set
            {
                _search_text = value;
                // Only replacing the whole SearchString raises this event; edits inside the nested
                // object raise its own PropertyChanged, not this one.
                OnPropertyChanged("search_text");
            }
        }
        
        private FilterType? _filter_type;
        /// <summary>
        /// Field numbers jump from 1 to 15 and then to 100–103; these numbers, not member order,
        /// identify each field on the wire, so they must stay unchanged for stored or exchanged
        /// data to read back.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"filter_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FilterType filter_type
        {
            // Unset reads as FILTER_UNKNOWN; filter_typeSpecified tells whether a value was sent.
            get { return _filter_type ?? FilterType.FILTER_UNKNOWN; }
            set
            {
                _filter_type = value;
                OnPropertyChanged("filter_type");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool filter_typeSpecified
        {
            get { return _filter_type != null;  }
            // Raises no PropertyChanged; true on an unset field stores FILTER_UNKNOWN, so that
            // value is then written.
            set { if (value == (_filter_type == null)) _filter_type = value ? this.filter_type : (FilterType?)null; }
        }
        private bool ShouldSerializefilter_type() => filter_typeSpecified;
        private void Resetfilter_type() => filter_typeSpecified = false;
        
        private FilterIgnoreText _filter_ignore_text = null;
        /// <summary>
        /// Nothing in this class keeps filter_type consistent with which of fields 100 to 103 is
        /// set, and more than one of them may be non-null at once.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"filter_ignore_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FilterIgnoreText))]
        public FilterIgnoreText filter_ignore_text
        {
            get { return _filter_ignore_text; }
            set
            {
                _filter_ignore_text = value;
                OnPropertyChanged("filter_ignore_text");
            }
        }
        
        private FilterReplaceText _filter_replace_text = null;
        [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"filter_replace_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FilterReplaceText))]
        public FilterReplaceText filter_replace_text
        {
            get { return _filter_replace_text; }
            set
            {
                _filter_replace_text = value;
                OnPropertyChanged("filter_replace_text");
            }
        }
        
        private FilterLineBreak _filter_line_break = null;
        [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"filter_line_break", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FilterLineBreak))]
        public FilterLineBreak filter_line_break
        {
            get { return _filter_line_break; }
            set
            {
                _filter_line_break = value;
                OnPropertyChanged("filter_line_break");
            }
        }

        private FilterRemoveEmptyLines _filter_remove_empty_lines = null;
        [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"filter_remove_empty_lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FilterRemoveEmptyLines))]
        public FilterRemoveEmptyLines filter_remove_empty_lines
        {
            get { return _filter_remove_empty_lines; }
            set
            {
                _filter_remove_empty_lines = value;
                OnPropertyChanged("filter_remove_empty_lines");
            }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                // Listeners receive the field's name as a string, spelled the same as the Name in
                // its ProtoMember attribute.
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
