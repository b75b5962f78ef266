/*
 * Marks the stop of licence plate recognition as a protobuf-net message with no fields. Its
 * meaning rests entirely on its type, plus any unknown fields preserved from deserialization.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemLprStop")]
    public class EventSystemLprStop : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No member of this class calls this method.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Holds fields not declared here so they survive a round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
