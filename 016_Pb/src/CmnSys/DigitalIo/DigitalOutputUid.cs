/*
 * Identifies a digital output by a source id string and a DigitalOutputType value, each an
 * optional protobuf field. Presence is kept as non-null in the backing fields. The getters
 * substitute an empty string or DIGITAL_OUTPUT_TYPE_UNKNOWN for absent values, and the Specified
 * and ShouldSerialize pairs expose real presence to protobuf-net and XmlSerializer. Assigning
 * either value raises PropertyChanged with that property's name.
 */
using Pb.CmnSys;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.DigitalIo
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DigitalOutputUid")]
    public class DigitalOutputUid : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null rather than an empty string marks the source id as absent.
        /// </summary>
        private string _source_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string source_id
        {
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
                // Only a change of state does anything. Enabling on null copies in an empty
                // string; disabling on a value discards it. No PropertyChanged is raised either
                // way.
                if (value == (_source_id == null))
                    _source_id = value ? this.source_id : (string)null;
            }
        }
        private bool ShouldSerializesource_id() { return source_idSpecified; }
        private void Resetsource_id() { source_idSpecified = false; }


        private Pb.CmnSys.DigitalIo.DigitalOutputType? _digital_output_type;
        /// <summary>
        /// Field number 2 and the varint encoding fix the wire layout, and changing either breaks
        /// reading data encoded with the current layout.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"digital_output_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.DigitalIo.DigitalOutputType digital_output_type
        {
            // The fallback when unset is DIGITAL_OUTPUT_TYPE_UNKNOWN. Assigning that same value
            // explicitly still makes the field present and written.
            get { return _digital_output_type ?? DigitalOutputType.DIGITAL_OUTPUT_TYPE_UNKNOWN; }
            set
            {
                _digital_output_type = value;
                OnPropertyChanged("digital_output_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool digital_output_typeSpecified
        {
            get { return _digital_output_type != null; }
            set
            {
                if (value == (_digital_output_type == null))
                    _digital_output_type = value ? this.digital_output_type : (Pb.CmnSys.DigitalIo.DigitalOutputType?)null;
            }
        }
        private bool ShouldSerializedigital_output_type() { return digital_output_typeSpecified; }
        private void Resetdigital_output_type() { digital_output_typeSpecified = false; }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local keeps the null check and the invocation on the same delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Hands protobuf-net a lazily created store for unknown fields. With createIfMissing
        /// false, no store is allocated.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
