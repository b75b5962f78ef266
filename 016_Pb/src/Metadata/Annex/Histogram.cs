/*
 * Represents a histogram as two repeated float lists, bin widths and bin values, in a protobuf-net
 * contract. Nothing in this class ties the lengths of the two lists together.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Histogram")]
	public partial class Histogram : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Readonly list that deserialization appends to; each float is written as a fixed
		/// four-byte value.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _bin_widths = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bin_widths")]
		public global::System.Collections.Generic.List<float> bin_widths
		{
			get { return _bin_widths; }
		}

		private readonly global::System.Collections.Generic.List<float> _bin_values = new global::System.Collections.Generic.List<float>();
		[global::ProtoBuf.ProtoMember(2, Name=@"bin_values")]
		public global::System.Collections.Generic.List<float> bin_values
		{
			get { return _bin_values; }
		}
		/// <summary>
		/// Stores undeclared fields so they survive re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// No member of this class raises this, because both lists are get-only and are changed in
		/// place.
		/// </summary>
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
