/*
 * Describes a reference to data as a protobuf-net message of four optional unsigned integers: a
 * type id, a compression code, an offset and a length. Each uses a nullable backing field, so an
 * unset value reads as 0 while its Specified flag reports false and its ShouldSerialize method
 * keeps it out of the output. Setting a value through its property marks it present and raises
 * PropertyChanged. Clearing it goes through the Specified flag or the Reset method.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DataRef")]
	public partial class DataRef : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Encoded as a varint: 1 takes one byte and 300 takes two.
		/// </summary>
		private uint? _type_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type_id
		{
			get { return _type_id ?? default(uint); }
			set { _type_id = value; OnPropertyChanged("type_id"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool type_idSpecified
		{
			get { return _type_id != null; }
			// Writing true to an unset type_id makes it present with 0, and writing false makes it
			// absent. A request that matches the current state changes nothing.
			set { if (value == (_type_id == null)) _type_id = value ? this.type_id : (uint?)null; }
		}
		private bool ShouldSerializetype_id() { return type_idSpecified; }
		private void Resettype_id() { type_idSpecified = false; }

		private uint? _compression;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"compression", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint compression
		{
			get { return _compression ?? default(uint); }
			set { _compression = value; OnPropertyChanged("compression"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool compressionSpecified
		{
			get { return _compression != null; }
			set { if (value == (_compression == null)) _compression = value ? this.compression : (uint?)null; }
		}
		private bool ShouldSerializecompression() { return compressionSpecified; }
		private void Resetcompression() { compressionSpecified = false; }

		/// <summary>
		/// An offset of 0 that was set explicitly is written, whereas an unset offset is omitted,
		/// even though both read as 0.
		/// </summary>
		private uint? _offset;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint offset
		{
			get { return _offset ?? default(uint); }
			set { _offset = value; OnPropertyChanged("offset"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool offsetSpecified
		{
			get { return _offset != null; }
			set { if (value == (_offset == null)) _offset = value ? this.offset : (uint?)null; }
		}
		private bool ShouldSerializeoffset() { return offsetSpecified; }
		private void Resetoffset() { offsetSpecified = false; }

		private uint? _length;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint length
		{
			get { return _length ?? default(uint); }
			set { _length = value; OnPropertyChanged("length"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool lengthSpecified
		{
			get { return _length != null; }
			set { if (value == (_length == null)) _length = value ? this.length : (uint?)null; }
		}
		private bool ShouldSerializelength() { return lengthSpecified; }
		private void Resetlength() { lengthSpecified = false; }
		/// <summary>
		/// Holds unrecognised fields for round-tripping and is created lazily by
		/// GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
