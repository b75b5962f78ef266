/*
 * Represents one label as four optional fields (1 to 4): model, category and val strings, plus a
 * float confidence. Strings read as "" and confidence as 0 when unset. Each field has a Specified
 * flag and a ShouldSerialize method, so only set fields are written. Every setter raises
 * PropertyChanged with its own property name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace Pb.CmnSys.Analytics
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Label")]
    public partial class Label : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public Label() {}
        
        private string _model;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string model
        {
            // A null backing field means unset. Assigning null through this setter also returns
            // the field to unset, while still raising PropertyChanged.
            get { return _model ?? ""; }
            set { _model = value; OnPropertyChanged("model"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modelSpecified
        {
            get { return _model != null; }
            set { if (value == (_model == null)) _model = value ? this.model : null; }
        }
        private bool ShouldSerializemodel() { return modelSpecified; }
        /// <summary>
        /// Resetting goes through modelSpecified = false, which nulls the field only if it is set,
        /// and raises no PropertyChanged.
        /// </summary>
        private void Resetmodel() { modelSpecified = false; }
        
        private string _category;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string category
        {
            get { return _category ?? ""; }
            set { _category = value; OnPropertyChanged("category"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool categorySpecified
        {
            get { return _category != null; }
            set { if (value == (_category == null)) _category = value ? this.category : null; }
        }
        private bool ShouldSerializecategory() { return categorySpecified; }
        private void Resetcategory() { categorySpecified = false; }
        
        /// <summary>
        /// val follows the same pattern as model and category, so an explicit "" is written as
        /// field 3 while an unset val is skipped.
        /// </summary>
        private string _val;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string val
        {
            get { return _val ?? ""; }
            set { _val = value; OnPropertyChanged("val"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            set { if (value == (_val == null)) _val = value ? this.val : null; }
        }
        private bool ShouldSerializeval() { return valSpecified; }
        private void Resetval() { valSpecified = false; }
        
        /// <summary>
        /// Nullable, so a confidence explicitly set to 0 is still written while an unset one is
        /// skipped.
        /// </summary>
        private float? _confidence;
        /// <summary>
        /// FixedSize for a float is the 4-byte fixed32 encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            // Example: a fresh Label reports confidence 0 with confidenceSpecified false. After
            // confidence = 0f the value is the same, but confidenceSpecified turns true and field
            // 4 is emitted.
            get { return _confidence ?? default(float); }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }
    
        /// <summary>
        /// Keeps label fields not declared in this contract, so they are written back unchanged
        /// when the label is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
