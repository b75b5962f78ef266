/*
 * Empty protobuf message with no declared fields, carrying only change events and any unknown
 * fields kept for round-tripping.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Analytics.LicensePlate
{

    [Serializable, ProtoContract(Name = @"InitReq")]
    public partial class InitReq : IExtensible, INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged (string propertyName)
        {
            var Handler = PropertyChanged;
            if (Handler != null)
            {
                Handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to reach the stored unknown fields. With createIfMissing false
        /// it can return null when none were read; with true it creates the store on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
