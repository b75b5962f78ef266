/*
 * Models a protobuf message with two optional string fields, digest and cert_pem. Each value lives
 * in a nullable backing field where null means never set, and the public getter turns null into an
 * empty string. The Specified flag and ShouldSerialize method report whether a value was set, so
 * protobuf-net writes only set fields, and Reset returns a field to unset.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [global::System.Serializable, ProtoContract(Name=@"CloudCertificate")]
    public class CloudCertificate : IExtensible, INotifyPropertyChanged
    {
            private string _digest;
            private string _cert_pem;

        [ProtoMember(1, IsRequired = false, Name=@"digest", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string digest
        {
            get { return _digest ?? ""; }
            set { _digest = value; OnPropertyChanged("digest"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool digestSpecified
        {
            get { return _digest != null; }
            // Setting true while unset stores the getter's fallback, so digest becomes "" and now
            // counts as set; setting false drops the value to null; setting the state it already
            // has changes nothing. The field is written directly here, so no PropertyChanged is
            // raised.
            set { if (value == (_digest == null)) _digest = value ? this.digest : default(string); }
        }
        private bool ShouldSerializedigest() => digestSpecified;
        private void Resetdigest() => digestSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"cert_pem", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string cert_pem
        {
            get { return _cert_pem ?? ""; }
            set { _cert_pem = value; OnPropertyChanged("cert_pem"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool cert_pemSpecified
        {
            get { return _cert_pem != null; }
            set { if (value == (_cert_pem == null)) _cert_pem = value ? this.cert_pem : default(string); }
        }
        private bool ShouldSerializecert_pem() => cert_pemSpecified;
        private void Resetcert_pem() => cert_pemSpecified = false;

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
        /// Keeps wire fields that have no ProtoMember here so they survive a round trip;
        /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
