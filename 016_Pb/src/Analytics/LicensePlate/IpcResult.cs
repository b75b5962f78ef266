/*
 * Protobuf envelope with three nullable message slots, results, contexts and init_rsp, built like
 * IpcRequest: plain reference setters that raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Analytics.LicensePlate
{

    [Serializable, ProtoContract(Name = @"IpcResult")]
    public partial class IpcResult : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// DefaultValue(null) tells designers and XmlSerializer that null is the unset state, so a
        /// null slot counts as default and is not persisted.
        /// </summary>
        private ResultVect _results;
        [DefaultValue(null)]
        public ResultVect results
        {
            get { return _results; }
            set { _results = value; OnPropertyChanged("results"); }
        }
        private ContextVect _contexts;
        [DefaultValue(null)]
        public ContextVect contexts
        {
            get { return _contexts; }
            set { _contexts = value; OnPropertyChanged("contexts"); }
        }
        private InitRsp _init_rsp;
        [DefaultValue(null)]
        public InitRsp init_rsp
        {
            get { return _init_rsp; }
            set { _init_rsp = value; OnPropertyChanged("init_rsp"); }
        }

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can hook every notification. The event argument carries only the
        /// property name, and listeners read the new value themselves.
        /// </summary>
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
