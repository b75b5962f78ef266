/*
 * Protobuf envelope with three nullable message slots, request, context_req and init_req, whose
 * setters each raise PropertyChanged under the property's own name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Analytics.LicensePlate
{

    [Serializable, ProtoContract(Name = @"IpcRequest")]
    public partial class IpcRequest : IExtensible, INotifyPropertyChanged
    {
        private Request _request;
        /// <summary>
        /// request is optional tag 1: a null value leaves it off the wire, and a reader leaves it
        /// null when the tag is absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Request request
        {
            get { return _request; }
            set { _request = value; OnPropertyChanged("request"); }
        }
        /// <summary>
        /// A setter replaces the reference as given, null included, and fires the event even when
        /// the new value equals the old one.
        /// </summary>
        private ContextReq _context_req;
        [DefaultValue(null)]
        public ContextReq context_req
        {
            get { return _context_req; }
            set { _context_req = value; OnPropertyChanged("context_req"); }
        }
        private InitReq _init_req;
        [DefaultValue(null)]
        public InitReq init_req
        {
            get { return _init_req; }
            set { _init_req = value; OnPropertyChanged("init_req"); }
        }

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
