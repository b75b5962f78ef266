/*
 * Defines the request and response message pair for fetching links by target as protobuf-net
 * contracts. The request carries one optional target id in field 1, and the response returns a
 * repeated list of links in field 1. The request raises PropertyChanged when its target is
 * assigned. Both classes keep any fields the contract doesn't declare in an extension object, so
 * those fields survive a decode and re-encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Rpc.SvcLinks
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetLinksForTargetReq")]
    public class GetLinksForTargetReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field is absent: with DefaultValue(null) nothing is written for it, and
        /// the request then carries no target at all.
        /// </summary>
        private Pb.CmnSys.Gid _target_gid = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"target_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid target_gid
        {
            get { return _target_gid; }
            set { _target_gid = value; OnPropertyChanged("target_gid"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetLinksForTargetRsp")]
    public class GetLinksForTargetRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Readonly and created up front, so the property is never null. The serializer appends
        /// decoded items into this instance, and an empty list writes no bytes. Adding or removing
        /// items raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Link> _links = new global::System.Collections.Generic.List<Pb.CmnSys.Link>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"links", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Link> links
        {
            get { return _links; }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
