/*
 * Pairs a GuiOperation with a ClientInfo in one protobuf-net message, as fields 1 and 2. Both are
 * nested message references where null means absent and is not written, so either can be missing
 * after deserialization and readers must check for null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.SavedViews.StateChange
{
    [Serializable, ProtoContract(Name = @"QueuedGuiOp")]
    public class QueuedGuiOp : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.SavedViews.StateChange.GuiOperation _gui_operation;
        private Pb.CmnSys.Login.ClientInfo _client_info;
        private IExtension extensionObject;
        public QueuedGuiOp() {}

        [ProtoMember(1, IsRequired = false, Name = @"gui_operation", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public Pb.CmnSys.SavedViews.StateChange.GuiOperation gui_operation
        {
            // Returns the stored reference, so edits made inside the GuiOperation raise no event
            // on this object.
            get { return _gui_operation; }
            set { _gui_operation = value; OnPropertyChanged(nameof(gui_operation)); }
        }

        [ProtoMember(2, IsRequired = false, Name = @"client_info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public Pb.CmnSys.Login.ClientInfo client_info
        {
            // Setting the property raises PropertyChanged for client_info only; changes inside the
            // referenced ClientInfo do not.
            get { return _client_info; }
            set { _client_info = value; OnPropertyChanged(nameof(client_info)); }
        }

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
