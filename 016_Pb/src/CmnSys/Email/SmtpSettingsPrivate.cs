/*
 * Holds a single SMTP password as a one-field protobuf-net message with change notification,
 * numbered 1 on the wire. The nullable field tells an unset password from an empty one. The getter
 * returns "" for both. passwordSpecified, ShouldSerializepassword and Resetpassword expose or
 * clear that presence, so an absent password is not written, and unknown fields read in are kept
 * in the extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Email
{
  [global::ProtoBuf.ProtoContract(Name = @"SmtpSettingsPrivate")]
    [global::System.Serializable]
    public partial class SmtpSettingsPrivate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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

    private string _password;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password ?? ""; }
            set { _password = value; OnPropertyChanged("password"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool passwordSpecified
            {
              get { return _password != null; }
              // Setting true when absent stores "", making an empty password present and written;
              // setting false drops whatever was stored, without a PropertyChanged event.
              set { if(value == (_password == null)){ _password = value ? password : null; } }
            }
            private bool ShouldSerializepassword() { return passwordSpecified; }
            private void Resetpassword() { passwordSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
