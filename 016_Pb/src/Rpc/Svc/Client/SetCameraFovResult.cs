/*
 * Holds one reply entry for a camera field-of-view change as a protobuf-net message, with an
 * integer error at field 1 and a nested Gid at field 2. Each setter stores the value and then
 * raises PropertyChanged with the wire field name, even if the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraFovResult")]
	public class SetCameraFovResult : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means absent. The getter then returns 0, so only errorSpecified can tell a missing
		/// error from a sent 0.
		/// </summary>
		private int? _error;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error
		{
			get { return _error ?? default(int); }
			set { _error = value; OnPropertyChanged("error");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool errorSpecified
		{
			get { return _error != null; }
			// Setting true on an unset field stores 0, the getter's fallback. Setting false clears
			// the field. Setting the current state does nothing, and none of these raise
			// PropertyChanged.
			set { if (value == (_error==null)) _error = value ? this.error : (int?)null; }
		}
		private bool ShouldSerializeerror() { return errorSpecified; }
		private void Reseterror() { errorSpecified = false; }
		
		private Gid _device_gid = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid device_gid
		{
			get { return _device_gid; }
			set { _device_gid = value; OnPropertyChanged("device_gid");}
		}
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
