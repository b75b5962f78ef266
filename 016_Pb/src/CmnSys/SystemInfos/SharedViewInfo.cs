/*
 * Carries two optional Gid references and a repeated list of Gid values as a protobuf-net message,
 * and raises PropertyChanged when either reference is replaced. The message-typed references use
 * null for absent and have no Specified flags. Unknown fields are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"SharedViewInfo")]
    public class SharedViewInfo : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created with the object and never replaced, so protobuf-net appends decoded entries into
        /// it and callers edit it in place. Those edits raise no PropertyChanged.
        /// </summary>
        private readonly List<Gid> _collaborating_sessions = new List<Gid>();

        private Gid _shared_view_gid;
        private Gid _saved_view_gid;
        private IExtension extensionObject;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"shared_view_gid", DataFormat = DataFormat.Default)]
        public Gid shared_view_gid
        {
            // Returns the stored reference as it is, so null means the field was absent.
            get => _shared_view_gid;
            set
            {
                _shared_view_gid = value;
                OnPropertyChanged(nameof(shared_view_gid));
            }
        }

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"saved_view_gid", DataFormat = DataFormat.Default)]
        public Gid saved_view_gid
        {
            get => _saved_view_gid;
            set
            {
                _saved_view_gid = value;
                OnPropertyChanged(nameof(saved_view_gid));
            }
        }

        [ProtoMember(3, Name = @"collaborating_sessions", DataFormat = DataFormat.Default)]
        public List<Gid> collaborating_sessions => _collaborating_sessions;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var tmp = PropertyChanged;
            tmp?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
