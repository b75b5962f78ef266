/*
 * Protobuf message with one optional flag, is_ready, stored as a nullable bool so that "never set"
 * and "set to false" stay distinct.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Analytics.LicensePlate
{

    [Serializable, ProtoContract(Name = @"InitRsp")]
    public partial class InitRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// null means not specified, and is_ready then reads false.
        /// </summary>
        private bool? _is_ready;
        [DefaultValue(default(bool))]
        public bool is_ready
        {
            get { return _is_ready ?? false; }
            set { _is_ready = value; OnPropertyChanged("is_ready"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_readySpecified
        {
            get { return _is_ready != null; }
            // Acts only when the request changes state. With _is_ready null, setting true stores
            // is_ready's current false; with a value present, setting false clears it back to
            // null; a request that matches the current state does nothing.
            set { if (value == (_is_ready == null)) _is_ready = value ? is_ready : (bool?) null; }
        }
        /// <summary>
        /// Named by the ShouldSerialize/Reset convention, so serializers and designers skip
        /// is_ready unless it was specified.
        /// </summary>
        private bool ShouldSerializeis_ready() { return is_readySpecified; }
        private void Resetis_ready() { is_readySpecified = false; }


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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
