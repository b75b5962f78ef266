/*
 * Wraps a single optional RuleGlobParams message in field 1 for the email action. Null leaves
 * field 1 out. Assigning a new object raises PropertyChanged, but changes inside that object do
 * not reach listeners of this one.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionSendEmail_v2")]
    public class RuleActionSendEmail_v2 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private RuleGlobParams _glob_params = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"glob_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RuleGlobParams glob_params
        {
            get { return _glob_params; }
            set { _glob_params = value; OnPropertyChanged("glob_params"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        /// <summary>
        /// Keeps fields from incoming data that this class does not map, so they are written back
        /// when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
