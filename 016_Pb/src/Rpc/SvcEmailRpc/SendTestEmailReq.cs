/*
 * Defines a protobuf-net request contract that holds an email message at tag 1 and SMTP settings
 * at tag 2. Each is a nested message and is left off the wire while it is null. Setters raise
 * PropertyChanged for binding. Unknown fields read from the peer are kept in the extension object,
 * so they survive a read-modify-write.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.Rpc.SvcEmailRpc
{
    [Serializable, ProtoContract(Name = @"SendTestEmailReq")]
    public class SendTestEmailReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Email.EmailMessage _emailMesssage;
        /// <summary>
        /// Presence here is just null versus non-null, so there is no Specified pair, and assigning
        /// null drops tag 1 from the output.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"emailMesssage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
        public Pb.CmnSys.Email.EmailMessage emailMesssage
        {
            get { return _emailMesssage; }
            set { _emailMesssage = value; OnPropertyChanged("emailMesssage"); }
        }

        private Pb.CmnSys.Email.SmtpSettings _smtpSettings;
        [ProtoMember(2, IsRequired = false, Name = @"smtpSettings", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
        public Pb.CmnSys.Email.SmtpSettings smtpSettings
        {
            get { return _smtpSettings; }
            set { _smtpSettings = value; OnPropertyChanged("smtpSettings"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
