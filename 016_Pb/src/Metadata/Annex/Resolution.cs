/*
 * Represents a width and height pair as two optional unsigned fields of a protobuf-net message.
 * Each dimension is a nullable uint: an absent dimension reads as 0, but its Specified property
 * tells it apart from an explicit 0 and it is skipped on write. Assignments raise PropertyChanged.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"Resolution")]
	public class Resolution : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// No check ties width to height, so one can be present while the other is absent.
		/// </summary>
		private uint? _width;
		private uint? _height;
		private IExtension extensionObject;
		
        public Resolution() { }

		/// <summary>
		/// Written as a varint after the field tag: a width of 1920 takes two bytes, while 100
		/// takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint width
        {
            get { return _width ?? default(uint); }
            set
            {
                _width = value;
                OnPropertyChanged("width");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool widthSpecified
        {
            get { return _width != null; }
            set
            {
                // True on an absent width stores 0 and marks it present, and false on a present
                // width removes it. Repeating the current state changes nothing, and no event
                // fires.
                if (value == (_width == null))
                    _width = value ? width : (uint?) null;
            }
        }

        private bool ShouldSerializewidth() { return widthSpecified; }
        /// <summary>
        /// Clears presence, so the width reads 0 and is not written.
        /// </summary>
        private void Resetwidth() { widthSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint height
        {
            get { return _height ?? default(uint); }
            set
            {
                _height = value;
                OnPropertyChanged("height");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool heightSpecified
        {
            get { return _height != null; }
            set
            {
                if (value == (_height == null))
                    _height = value ? height : (uint?) null;
            }
        }

        private bool ShouldSerializeheight() { return heightSpecified; }
        private void Resetheight() { heightSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
