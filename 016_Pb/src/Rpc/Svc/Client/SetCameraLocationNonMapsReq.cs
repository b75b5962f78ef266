/*
 * Defines two protobuf-net messages that each carry only a repeated field 1: a request listing
 * SetCameraLocation entries and a response listing SetLocationCameraResult entries. Both lists are
 * created with the object and have no setter, so callers fill them with Add and deserialization
 * appends decoded items to them. No member calls OnPropertyChanged, so changes to the lists raise
 * no event.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Rpc.Svc.Client
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraLocationNonMapsReq")]
	public class SetCameraLocationNonMapsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		

		/// <summary>
		/// Readonly and never null. An empty list writes nothing for field 1, and reading a message
		/// without that field leaves the list empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetCameraLocation> _camera_locations = new global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetCameraLocation>();
		[global::ProtoBuf.ProtoMember(1, Name=@"camera_locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetCameraLocation> camera_locations
		{
			get { return _camera_locations; }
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
		/// <summary>
		/// Fields whose numbers this contract doesn't declare are kept in extensionObject when read
		/// and written back on serialization. The object is only created when createIfMissing is
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Results keep the order in which their entries appear on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraLocationNonMapsRsp")]
	public class SetCameraLocationNonMapsRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		

		private readonly global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetLocationCameraResult> _results = new global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetLocationCameraResult>();
		[global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.Rpc.Svc.Client.SetLocationCameraResult> results
		{
			get { return _results; }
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
