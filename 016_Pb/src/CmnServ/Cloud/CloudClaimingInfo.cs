/*
 * Describes a protobuf message with an optional integer claiming_type and two optional strings,
 * activation_code and claiming_email. Each field keeps a nullable backing store where null means
 * unset, and getters fall back to 0 or an empty string. The Specified flags and ShouldSerialize
 * methods let protobuf-net write only set fields, and each value setter raises PropertyChanged
 * with the field's name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [global::System.Serializable, ProtoContract(Name=@"CloudClaimingInfo")]
    public class CloudClaimingInfo : IExtensible, INotifyPropertyChanged
    {
        private int? _claiming_type;
            private string _activation_code;
            private string _claiming_email;

        /// <summary>
        /// TwosComplement writes a plain varint, so a small non-negative code takes one byte while
        /// a negative value such as -1 is sign-extended to ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"claiming_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int claiming_type
        {
            get { return _claiming_type ?? default(int); }
            // Assigning 0 still marks the field as set, because the nullable then holds 0 rather
            // than null; claiming_typeSpecified turns true and ShouldSerializeclaiming_type
            // returns true.
            set { _claiming_type = value; OnPropertyChanged("claiming_type"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool claiming_typeSpecified
        {
            get { return _claiming_type != null; }
            set { if (value == (_claiming_type == null)) _claiming_type = value ? this.claiming_type : default(int?); }
        }
        private bool ShouldSerializeclaiming_type() => claiming_typeSpecified;
        /// <summary>
        /// Reset clears through the Specified setter: passing false while a value is stored sets
        /// the backing field to null, so the getter again reports 0.
        /// </summary>
        private void Resetclaiming_type() => claiming_typeSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"activation_code", DataFormat = DataFormat.Default)]
        public string activation_code
        {
            get { return _activation_code ?? ""; }
            set { _activation_code = value; OnPropertyChanged("activation_code"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool activation_codeSpecified
        {
            get { return _activation_code != null; }
            set { if (value == (_activation_code == null)) _activation_code = value ? this.activation_code : default(string); }
        }
        private bool ShouldSerializeactivation_code() => activation_codeSpecified;
        private void Resetactivation_code() => activation_codeSpecified = false;

        [ProtoMember(3, IsRequired = false, Name=@"claiming_email", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string claiming_email
        {
            get { return _claiming_email ?? ""; }
            set { _claiming_email = value; OnPropertyChanged("claiming_email"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool claiming_emailSpecified
        {
            get { return _claiming_email != null; }
            set { if (value == (_claiming_email == null)) _claiming_email = value ? this.claiming_email : default(string); }
        }
        private bool ShouldSerializeclaiming_email() => claiming_emailSpecified;
        private void Resetclaiming_email() => claiming_emailSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        /// <summary>
        /// Holds unmapped wire fields so they are written back out; created only on request.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
