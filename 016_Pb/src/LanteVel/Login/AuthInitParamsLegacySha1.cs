/*
 * Defines a protobuf-net message that carries one optional byte field, nonce, and raises change
 * notifications when nonce is assigned. It also keeps a store for fields the contract does not
 * declare, so decoding and then re-encoding keeps them.
 */
#region Designer generated code

using System;
using System.ComponentModel;
using ProtoBuf;
using global::Pb.CmnSys.Login;

namespace Pb.CmnSys.Login 
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthInitParamsLegacySha1")]
	public class AuthInitParamsLegacySha1 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means absent; the getter hands the field back unchanged, so callers must handle a
		/// null array.
		/// </summary>
		private byte[] _nonce = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nonce", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] nonce
		{
			get { return _nonce ?? null; }
			set { _nonce = value; OnPropertyChanged("nonce");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nonceSpecified
		{
			get { return _nonce != null; }
			// Acts only when the requested state differs from the current one; assigning false to
			// a set nonce clears it to null without raising PropertyChanged.
			set { if (value == (_nonce == null)) _nonce = value ? this.nonce : (byte[])null; }
		}
		private bool ShouldSerializenonce() { return nonceSpecified; }
		private void Resetnonce() { nonceSpecified = false; }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
#endregion
