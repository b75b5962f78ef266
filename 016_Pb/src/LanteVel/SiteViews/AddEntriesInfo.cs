/*
 * A protobuf-net message with two optional Gid references (parent_gid, field 1, and sibling_gid,
 * field 2) and two repeated fields: a list of Gid values (field 3) and a list of strings (field
 * 4). Assigning either Gid raises PropertyChanged. The lists have no setters, so callers and the
 * deserializer fill them in place. Fields read from the wire that the contract does not declare
 * are kept in an extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.SiteViews
{
    [Serializable]
    [ProtoContract(Name = @"AddEntriesInfo")]
    public class AddEntriesInfo : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Null means field 1 is absent, and protobuf-net writes nothing for a null message
        /// reference, so a reader sees it as unset.
        /// </summary>
        private Gid _parent_gid;
        [ProtoMember(1, IsRequired = false, Name = @"parent_gid", DataFormat = DataFormat.Default), DefaultValue((string)null)]
        public Gid parent_gid
        {
            get { return _parent_gid; }
            set { _parent_gid = value; OnPropertyChanged("parent_gid"); }
        }

        private Gid _sibling_gid;
        [ProtoMember(2, IsRequired = false, Name = @"sibling_gid", DataFormat = DataFormat.Default), DefaultValue((string)null)]
        public Gid sibling_gid
        {
            get { return _sibling_gid; }
            set { _sibling_gid = value; OnPropertyChanged("sibling_gid"); }
        }

        /// <summary>
        /// This list is created once and never replaced. Adding to it or clearing it raises no
        /// PropertyChanged, and deserializing into an existing instance appends to what is already
        /// here.
        /// </summary>
        private readonly System.Collections.Generic.List<Gid> _gids = new System.Collections.Generic.List<Gid>();
        [ProtoMember(3, Name = @"gids", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<Gid> gids
        {
            get { return _gids; }
        }

        private readonly System.Collections.Generic.List<string> _names = new System.Collections.Generic.List<string>();
        [ProtoMember(4, Name = @"names", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<string> names
        {
            get { return _names; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
