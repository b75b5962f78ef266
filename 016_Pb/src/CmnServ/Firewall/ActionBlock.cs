/*
 * Declares ActionBlock as a ProtoBuf message with no fields of its own. Its only state is the
 * extension store that keeps unknown fields, plus a PropertyChanged event that derived classes can
 * raise through OnPropertyChanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"ActionBlock")]
    [global::System.Serializable]
    public class ActionBlock : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary> handles notificaton of property change
        /// </summary>
        /// <param name="propertyName">name of the property that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Creates the store lazily on request so that fields from a richer sender survive a read
        /// and a later write. With createIfMissing false it may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
