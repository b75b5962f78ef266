/*
 * Carries a protobuf message with a single repeated string field, paths, plus a slot for wire
 * fields the contract does not declare. protobuf-net fills the read-only list by adding to it on
 * deserialization and writes each entry as its own occurrence of field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Blob
{
    [global::System.Serializable, ProtoContract(Name=@"GossipData")]
    public class GossipData : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and never replaced, so paths is never null; an empty list writes nothing.
        /// </summary>
        private readonly List<string> _paths = new List<string>();

        [ProtoMember(1, Name=@"paths", DataFormat = DataFormat.Default)]
        public List<string> paths
        {
            get { return this._paths; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
