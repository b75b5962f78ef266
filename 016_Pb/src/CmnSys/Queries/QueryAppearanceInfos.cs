/*
 * Wraps a repeated list of QueryAppearanceInfo, so several appearance queries travel as one
 * protobuf-net message under field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Queries
{
    [Serializable, ProtoContract(Name = @"QueryAppearanceInfos")]
    public class QueryAppearanceInfos : IExtensible, INotifyPropertyChanged
    {
        public QueryAppearanceInfos()
        {
        }

        /// <summary>
        /// The list is created once and has no setter. Callers add or remove items in place,
        /// protobuf-net fills this same instance when reading, and changes to its contents raise no
        /// PropertyChanged.
        /// </summary>
        private readonly List<QueryAppearanceInfo> _query_appearance_infos = new List<QueryAppearanceInfo>();
        [ProtoMember(1, Name = @"query_appearance_infos", DataFormat = DataFormat.Default)]
        public List<QueryAppearanceInfo> query_appearance_infos
        {
            get { return _query_appearance_infos; }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
