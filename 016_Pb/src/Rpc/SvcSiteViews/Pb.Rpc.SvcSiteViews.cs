/*
 * Defines protobuf-net message contracts for adding and removing site-view entries, as
 * request/response pairs. AddEntriesReq wraps one nested AddEntriesInfo at field 1, and
 * RemoveEntriesReq carries a repeated list of Gid values at field 1. Neither response type
 * declares a field, so whatever a response contains on the wire is kept only in its extension
 * object as unknown data. Only the addEntries setter raises PropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Rpc.SvcSiteViews
{

    [global::ProtoBuf.ProtoContract(Name = @"AddEntriesReq")]
    [global::System.Serializable]
    public class AddEntriesReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as null; protobuf-net writes nothing for a null reference, so an unset request
        /// serializes with no field 1 at all.
        /// </summary>
        private Pb.CmnSys.SiteViews.AddEntriesInfo _addEntries = default(Pb.CmnSys.SiteViews.AddEntriesInfo);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"addEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.SiteViews.AddEntriesInfo addEntries
        {
            get { return _addEntries; }
            // Raises the notification on every assignment, even when the same instance is assigned
            // again.
            set { _addEntries = value; this.OnPropertyChanged("addEntries"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so the check skips the raise instead of
            // throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        /// <summary>
        /// The extension store is created lazily: with createIfMissing false it stays null until
        /// protobuf-net has unknown fields to keep.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"AddEntriesRsp")]
    [global::System.Serializable]
    public class AddEntriesRsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields read into this empty response end up in this store and are written back
        /// if the instance is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"RemoveEntriesReq")]
    [global::System.Serializable]
    public class RemoveEntriesReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created with the instance and readonly, so the list is never null; protobuf-net appends
        /// decoded Gid items to it rather than replacing it, and adding or removing items raises no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _entries = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Gid> entries { get { return _entries; } }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"RemoveEntriesRsp")]
    [global::System.Serializable]
    public class RemoveEntriesRsp : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
