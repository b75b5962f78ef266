/*
 * Pairs an optional IntRect with an optional PtzPosition in one protobuf-net message, and raises
 * PropertyChanged whenever either reference is replaced. Unknown fields are kept in the extension
 * object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"PrivacyZone")]
    public class PrivacyZone : IExtensible, INotifyPropertyChanged
    {
        private IntRect _rect;
        private PtzPosition _ptz_position;
        private IExtension extensionObject;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"rect", DataFormat = DataFormat.Default)]
        public IntRect rect
        {
            // Both members are message references without Specified flags. Null means absent and
            // is not written. Edits inside the nested IntRect or PtzPosition raise that object's
            // own events, not this one's.
            get => _rect;
            set
            {
                _rect = value;
                OnPropertyChanged(nameof(rect));
            }
        }

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"ptz_position", DataFormat = DataFormat.Default)]
        public PtzPosition ptz_position
        {
            get => _ptz_position;
            set
            {
                _ptz_position = value;
                OnPropertyChanged(nameof(ptz_position));
            }
        }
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
