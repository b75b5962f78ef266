/*
 * Describes one GUI operation as an ordered list of StateChange messages plus optional message and
 * session user identifiers, serialized with protobuf-net. The identifiers are raw byte arrays
 * whose presence is tracked by nullness alone, and the serializer fills the state-change list in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.SavedViews.StateChange
{
    [Serializable, ProtoContract(Name = @"GuiOperation")]
    public class GuiOperation : IExtensible, INotifyPropertyChanged
    {
        private byte[] _message_id;
        private byte[] _session_user_id;
        private IExtension extensionObject;
        public GuiOperation() {}

        /// <summary>
        /// State changes are written in list order as repeated field 1, and on read they are
        /// appended to this same list instance.
        /// </summary>
        private readonly List<Pb.CmnSys.SavedViews.StateChange.StateChange> _state_changes = new List<Pb.CmnSys.SavedViews.StateChange.StateChange>();
        [ProtoMember(1, Name = @"state_changes", DataFormat = DataFormat.Default)]
        public List<Pb.CmnSys.SavedViews.StateChange.StateChange> state_changes => _state_changes;

        [ProtoMember(2, IsRequired = false, Name = @"message_id", DataFormat = DataFormat.Default)]
        public byte[] message_id
        {
          // Returns the stored reference as is: null when absent, otherwise the caller's own
          // array, shared rather than copied.
          get { return _message_id ?? null; }
          set { _message_id = value; OnPropertyChanged(nameof(message_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_idSpecified
        {
            get { return _message_id != null; }
            // Because the getter yields null when absent, setting this to true while null leaves
            // the field null, so only assigning an array makes it present. Setting it to false
            // drops the array.
            set { if (value == (_message_id == null)) _message_id = value ? this.message_id : (byte[])null; }
        }
        private bool ShouldSerializemessage_id() => message_idSpecified;
        private void Resetmessage_id() => message_idSpecified = false;

        [ProtoMember(3, IsRequired = false, Name = @"session_user_id", DataFormat = DataFormat.Default)]
        public byte[] session_user_id
        {
          get { return _session_user_id ?? null; }
          set { _session_user_id = value; OnPropertyChanged(nameof(session_user_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool session_user_idSpecified
        {
            get { return _session_user_id != null; }
            set { if (value == (_session_user_id == null)) _session_user_id = value ? this.session_user_id : (byte[])null; }
        }
        private bool ShouldSerializesession_user_id() => session_user_idSpecified;
        private void Resetsession_user_id() => session_user_idSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
