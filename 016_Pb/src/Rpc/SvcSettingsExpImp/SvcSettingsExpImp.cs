/*
 * Defines protobuf-net message contracts for exporting and importing settings: the export request
 * carries a byte blob, the export response carries a string, and the import request carries a blob
 * plus a nested version message. Optional scalars sit in nullable fields where null means absent,
 * and the Specified, ShouldSerialize and Reset members expose that state to serializers by naming
 * convention. Each setter raises PropertyChanged, and fields the contract does not declare are
 * kept in a per-instance extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.SvcSettingsExpImp
{
	/// <summary>
	/// Tag 1 holds an optional byte blob and nothing else is declared, so with settings null and no
	/// captured extension data the message is empty on the wire.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"ExportReq")]
	public class ExportReq : IExtensible, INotifyPropertyChanged
	{
		private byte[] _settings = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] settings
		{
			// The default(byte[]) fallback is itself null, so an absent field reads as null, never
			// as an empty array.
			get { return _settings ?? default(byte[]); }
			set { _settings = value; OnPropertyChanged("settings"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool settingsSpecified
		{
			get { return _settings != null; }
			// Acts only when asked to change presence. False nulls the field; true copies the
			// getter's value, which for a byte array is null, so the field stays absent until a
			// blob is assigned. Neither path raises PropertyChanged.
			set { if (value == (_settings == null)) _settings = value ? this.settings : (byte[])null; }
		}

		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by name, so they must be renamed
		/// together with the property.
		/// </summary>
		private bool ShouldSerializesettings() { return settingsSpecified; }
		private void Resetsettings() { settingsSpecified = false; }

		/// <summary>
		/// Keeps wire fields this contract has no member for, so they are written back on
		/// re-serialization; GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised on every assignment, even of an unchanged value, and skipped when nothing is
		/// subscribed.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[global::System.Serializable, ProtoContract(Name=@"ExportRsp")]
	public class ExportRsp : IExtensible, INotifyPropertyChanged
	{
		private string _export_file_info = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"export_file_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string export_file_info
		{
			// Absent reads as an empty string, so only export_file_infoSpecified tells absent from
			// empty.
			get { return _export_file_info ?? ""; }
			set { _export_file_info = value; OnPropertyChanged("export_file_info"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool export_file_infoSpecified
		{
			get { return _export_file_info != null; }
			// Setting true while absent stores the getter's empty string, which is then serialized
			// as a present but empty field.
			set { if (value == (_export_file_info == null)) _export_file_info = value ? this.export_file_info : (string)null; }
		}

		private bool ShouldSerializeexport_file_info() { return export_file_infoSpecified; }
		private void Resetexport_file_info() { export_file_infoSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[global::System.Serializable, ProtoContract(Name=@"ImportReq")]
	public class ImportReq : IExtensible, INotifyPropertyChanged
	{
		private byte[] _settings = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] settings
		{
			get { return _settings ?? default(byte[]); }
			set { _settings = value; OnPropertyChanged("settings"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool settingsSpecified
		{
			get { return _settings != null; }
			set { if (value == (_settings == null)) _settings = value ? this.settings : (byte[])null; }
		}

		private bool ShouldSerializesettings() { return settingsSpecified; }
		private void Resetsettings() { settingsSpecified = false; }

		/// <summary>
		/// A message-typed member has no Specified pair: null alone marks it absent and keeps it
		/// off the wire.
		/// </summary>
		private global::Pb.Eagle.Version _file_version = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"file_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Eagle.Version file_version
		{
			get { return _file_version; }
			set { _file_version = value; OnPropertyChanged("file_version"); }
		}

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
