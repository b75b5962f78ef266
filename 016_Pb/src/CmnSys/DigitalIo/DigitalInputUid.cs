/*
 * Identifies a digital input by a source id string and a DigitalInputType value, both optional
 * protobuf fields kept in nullable backing fields. When a field is unset, the getters fall back to
 * an empty string and DIGITAL_INPUT_TYPE_UNKNOWN. The Specified properties and ShouldSerialize
 * methods report whether anything was actually assigned, and that decides what protobuf-net
 * writes. The value setters raise PropertyChanged.
 */
using Pb.CmnSys;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.DigitalIo
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DigitalInputUid")]
    public class DigitalInputUid : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _source_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string source_id
        {
            // Null reads as an empty string, so this getter cannot tell unset from empty;
            // source_idSpecified can.
            get { return _source_id ?? ""; }
            set
            {
                _source_id = value;
                OnPropertyChanged("source_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool source_idSpecified
        {
            get { return _source_id != null; }
            set
            {
                // Turning this on while unset stores the getter's empty string, which is then
                // serialized as an explicit empty value.
                if (value == (_source_id == null))
                    _source_id = value ? this.source_id : (string)null;
            }
        }
        private bool ShouldSerializesource_id() { return source_idSpecified; }
        private void Resetsource_id() { source_idSpecified = false; }


        private Pb.CmnSys.DigitalIo.DigitalInputType? _digital_input_type;
        /// <summary>
        /// TwosComplement writes the enum as a varint of its underlying integer under field number
        /// 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"digital_input_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.DigitalIo.DigitalInputType digital_input_type
        {
            // An unset type reads as DIGITAL_INPUT_TYPE_UNKNOWN, but digital_input_typeSpecified
            // stays false and nothing is written for it.
            get { return _digital_input_type ?? DigitalInputType.DIGITAL_INPUT_TYPE_UNKNOWN; }
            set
            {
                _digital_input_type = value;
                OnPropertyChanged("digital_input_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool digital_input_typeSpecified
        {
            get { return _digital_input_type != null; }
            set
            {
                if (value == (_digital_input_type == null))
                    _digital_input_type = value ? this.digital_input_type : (Pb.CmnSys.DigitalIo.DigitalInputType?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by the ShouldSerialize naming pattern, so its name must
        /// stay in step with the property name.
        /// </summary>
        private bool ShouldSerializedigital_input_type() { return digital_input_typeSpecified; }
        private void Resetdigital_input_type() { digital_input_typeSpecified = false; }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        /// <summary>
        /// Lazily created store that lets undeclared fields survive a decode followed by an encode
        /// of this object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
