/*
 * Holds four optional display settings, three floats and one bool, as a protobuf message that also
 * raises property-change notifications. Each value lives in a nullable field. Its public property
 * returns 0 or false while the field is unset, and its Specified flag and ShouldSerialize/Reset
 * pair tell serializers whether the field was set. Assigning a value marks it set and raises
 * PropertyChanged. Changing a Specified flag does not raise the event.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnClient
{
    [Serializable]
    [ProtoBuf.ProtoContract(Name = "DisplayAdjustmentSettings")]
    public class DisplayAdjustmentSettings : ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. Because the getters turn null into 0 or false, only the Specified
        /// properties can tell a stored zero from an unset field.
        /// </summary>
        private float? _gamma;
        private float? _black_level;
        private float? _white_level;
        private bool? _enable_auto_contrast;

        public DisplayAdjustmentSettings()
        {
        }

        public float gamma
        {
            get { return _gamma ?? 0f; }
            set { _gamma = value; OnPropertyChanged("gamma"); }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool gammaSpecified
        {
            get { return _gamma != null; }
            set
            {
                // This is true only when the requested state differs from the current one, so
                // setting true on a field that is already set keeps its value. For example, with
                // _gamma null, passing true stores this.gamma, which is 0f, and passing false
                // while set clears it to null.
                if(value == (_gamma == null))
                {
                    _gamma = value ? (float?)this.gamma : null;
                }
            }
        }
        /// <summary>
        /// Serializers that follow the ShouldSerialize/Reset naming convention find these by name,
        /// so renaming a property or method breaks the link.
        /// </summary>
        private bool ShouldSerializegamma()
        {
            return this.gammaSpecified;
        }
        private void Resetgamma()
        {
            this.gammaSpecified = false;
        }

        public float black_level
        {
            get { return _black_level ?? 0f; }
            set { _black_level = value; OnPropertyChanged("black_level"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool black_levelSpecified
        {
            get { return _black_level != null; }
            set
            {
                if(value == (_black_level == null))
                {
                    _black_level = value ? (float?)this.black_level : null;
                }
            }
        }
        private bool ShouldSerializeblack_level()
        {
            return this.black_levelSpecified;
        }
        private void Resetblack_level()
        {
            this.black_levelSpecified = false;
        }

        public float white_level
        {
            get { return _white_level ?? 0f; }
            set { _white_level = value; OnPropertyChanged("white_level"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool white_levelSpecified
        {
            get { return _white_level != null; }
            set
            {
                if(value == (_white_level == null))
                {
                    _white_level = value ? (float?)this.white_level : null;
                }
            }
        }
        private bool ShouldSerializewhite_level()
        {
            return this.white_levelSpecified;
        }
        private void Resetwhite_level()
        {
            this.white_levelSpecified = false;
        }

        public bool enable_auto_contrast
        {
            get { return _enable_auto_contrast ?? false; }
            set { _enable_auto_contrast = value; OnPropertyChanged("enable_auto_contrast"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool enable_auto_contrastSpecified
        {
            get { return _enable_auto_contrast != null; }
            set
            {
                if(value == (_enable_auto_contrast == null))
                {
                    _enable_auto_contrast = value ? (bool?)this.enable_auto_contrast : null;
                }
            }
        }
        private bool ShouldSerializeenable_auto_contrast()
        {
            return this.enable_auto_contrastSpecified;
        }
        private void Resetenable_auto_contrast()
        {
            this.enable_auto_contrastSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every value setter calls this with the property name spelled exactly as declared,
        /// underscores included.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region IExtensible Members

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // When createIfMissing is true, the protobuf-net helper creates the extension store on
            // first use. The store holds fields this contract does not declare, so they survive a
            // read and write.
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

        /// <summary>
        /// Stays null until GetExtensionObject creates it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
    }
}
