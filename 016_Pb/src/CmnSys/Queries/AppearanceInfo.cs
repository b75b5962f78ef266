/*
 * Pairs a source device Gid with a nested Pb.Media.AppearanceInfo as a protobuf-net message, with
 * the Gid at wire field 1 and the nested message at field 2. Both are reference types, so an unset
 * member is simply null. Each setter raises PropertyChanged. Fields the contract does not declare
 * are kept in the extension object, so they survive being read and written back.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.Queries
{
    [Serializable, ProtoContract(Name = @"AppearanceInfo")]
    public class AppearanceInfo : IExtensible, INotifyPropertyChanged
    {
        public AppearanceInfo()
        {
        }

        private Gid _source_device_gid;
        [ProtoMember(1, IsRequired = false, Name = @"source_device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid source_device_gid
        {
            get { return _source_device_gid; }
            // Raises the notification on every assignment, even when the new value equals the old
            // one.
            set { _source_device_gid = value; OnPropertyChanged("source_device_gid"); }
        }

        private Pb.Media.AppearanceInfo _appearance_info;
        [ProtoMember(2, IsRequired = false, Name = @"appearance_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Media.AppearanceInfo appearance_info
        {
            get { return _appearance_info; }
            set { _appearance_info = value; OnPropertyChanged("appearance_info"); }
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
            // Creates the extension store only when createIfMissing is true.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
