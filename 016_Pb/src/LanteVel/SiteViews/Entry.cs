/*
 * A protobuf-net message pairing an optional Gid (field 1) with an optional name string (field 2),
 * where the name's presence is tracked apart from its value. A null backing field means the name
 * is absent, and the getter then returns an empty string. nameSpecified and ShouldSerializename
 * let protobuf-net leave the field off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.SiteViews
{
    [Serializable]
    [ProtoContract(Name = @"Entry")]
    public class Entry : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private Gid _gid;
        [ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = DataFormat.Default), DefaultValue((string)null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        private string _name;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                // This acts only when the requested presence differs from the current one. With
                // _name null, setting true reads name, which gives "", so the field becomes
                // present and empty; setting false drops the value. Neither path raises
                // PropertyChanged.
                if(value == (_name == null))
                    _name = value
                        ? name
                        : (string)null;
            }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
