/*
 * Pairs an optional unsigned index with an optional PixelPoint sub-message in a protobuf-net
 * contract, and raises PropertyChanged when either one is set.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MultiPie68Landmark")]
	public partial class MultiPie68Landmark : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Nullable so that an explicit index of 0 is written while an unset index is omitted,
		/// although both read as 0.
		/// </summary>
		private uint? _index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint index
		{
			get { return _index ?? default(uint); }
			set { _index = value; OnPropertyChanged("index"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool indexSpecified
		{
			get { return _index != null; }
			set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; }
		}
		private bool ShouldSerializeindex() { return indexSpecified; }
		private void Resetindex() { indexSpecified = false; }

		private PixelPoint _landmark = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"landmark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PixelPoint landmark
		{
			// Returns null when the landmark is absent rather than an empty point, so callers must
			// check before using it. Setting null raises PropertyChanged and removes the landmark
			// from the output.
			get { return _landmark; }
			set { _landmark = value; OnPropertyChanged("landmark"); }
		}
		/// <summary>
		/// Holds fields that this contract does not declare and is created on first request.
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
