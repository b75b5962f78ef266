/*
 * Represents a named piece of state carrying a name string, a CmnSys.VersionGv object and a raw
 * byte payload as ProtoBuf fields 1 to 3. name and data use null backing fields for absence, with
 * Specified flags and ShouldSerialize hooks. version is a nested message that is written only when
 * non-null. Each property setter raises PropertyChanged with its name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Gossip
{
    [global::ProtoBuf.ProtoContract(Name = @"AppState")]
    [global::System.Serializable]
    public class AppState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _name;
        private CmnSys.VersionGv _version;
        /// <summary>
        /// The array is stored by reference, so changes made to it after assignment show up in this
        /// object and raise no event.
        /// </summary>
        private byte[] _data;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as "", so use nameSpecified to tell absence from an empty name.
            get => _name ?? "";
            set { _name = value; OnPropertyChanged("name"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CmnSys.VersionGv version
        {
            get => _version;
            set { _version = value; OnPropertyChanged("version"); }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data
        {
            // Unlike the string and number fields, this getter has no fallback and returns null
            // when data is unset.
            get => _data ?? (byte[])null;
            set { _data = value; OnPropertyChanged("data"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dataSpecified
        {
            get => _data != null;
            // Because the getter yields null, setting dataSpecified = true on an unset field
            // stores null, and presence stays false. Assign an array, even an empty one, to make
            // the field present.
            set { if (value == (_data == null)) _data = value ? this.data : (byte[])null; }
        }
        private bool ShouldSerializedata() => dataSpecified;
        private void Resetdata() => dataSpecified = false;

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

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
