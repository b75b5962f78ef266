/*
 * A protobuf-net message with two optional nested messages, an Entry under field 1 and a Group
 * under field 2. Assigning either one raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.SiteViews
{
    [Serializable]
    [ProtoContract(Name = @"BaseEntry")]
    public class BaseEntry : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Neither setter looks at the other field, so entry and group may both be set or both left
        /// null. A null one is simply not written.
        /// </summary>
        private Entry _entry;
        [ProtoMember(1, IsRequired = false, Name = @"entry", DataFormat = DataFormat.Default), DefaultValue((string)null)]
        public Entry entry
        {
            get { return _entry; }
            set { _entry = value; OnPropertyChanged("entry"); }
        }

        private Group _group;
        [ProtoMember(2, IsRequired = false, Name = @"group", DataFormat = DataFormat.Default), DefaultValue((string)null)]
        public Group group
        {
            get { return _group; }
            set { _group = value; OnPropertyChanged("group"); }
        }
        /// <summary>
        /// Holds wire fields this contract does not declare. It is created only on request, so
        /// those fields are carried through a read followed by a write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
