/*
 * Protobuf message holding one repeated string field, contexts, at tag 1, with the same
 * change-event and unknown-field handling as the other messages here.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Pb.Analytics.LicensePlate
{

    [Serializable, ProtoContract(Name = @"ContextVect")]
    public partial class ContextVect : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created up front and readonly with only a getter, so contexts starts as an empty list
        /// rather than null. A reader fills this same list, and an empty list writes nothing for
        /// tag 1.
        /// </summary>
        private readonly List<string> _contexts = new List<string>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> contexts
        {
            get { return _contexts; }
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
