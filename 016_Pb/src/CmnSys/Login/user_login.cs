/*
 * Defines two protobuf-net messages: an entry carrying a cluster id, a username and a cookie
 * string, and a store whose single repeated field holds any number of such entries. Both use
 * nullable backing fields so unset values differ from defaults and only set fields are serialized.
 * Both raise PropertyChanged from setters and keep unknown wire fields for round-tripping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::System.Xml.Serialization;
using ProtoBuf;
 
namespace Pb.CmnSys.Login
{
	[ProtoContract(Name=@"TotpCookieEntry")]
	[global::System.Serializable]
	public class TotpCookieEntry : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public TotpCookieEntry() {}
		
		private byte[] _cluster_id;
		[ProtoMember(1, IsRequired = false, Name=@"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] cluster_id
		{
			// An absent cluster_id reads as null, so setting cluster_idSpecified to true while it
			// is absent leaves it absent; only assigning an array makes it present.
			get { return _cluster_id ?? default; }
			set { _cluster_id = value; OnPropertyChanged("cluster_id"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cluster_idSpecified
		{
			get { return _cluster_id != null; }
			set { if (value == (_cluster_id == null)) _cluster_id = value ? this.cluster_id : default;}
		}
		private bool ShouldSerializecluster_id() => cluster_idSpecified;
		private void Resetcluster_id() => cluster_idSpecified = false;
		
		private string _username;
		[ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			// An absent username reads as an empty string; setting usernameSpecified to true then
			// stores that empty string, and tag 2 is written.
			get { return _username ?? ""; }
			set { _username = value; OnPropertyChanged("username"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool usernameSpecified
		{
			get { return _username != null; }
			set { if (value == (_username == null)) _username = value ? this.username : default;}
		}
		private bool ShouldSerializeusername() => usernameSpecified;
		private void Resetusername() => usernameSpecified = false;
		
		private string _cookie;
		[ProtoMember(3, IsRequired = false, Name=@"cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cookie
		{
			get { return _cookie ?? ""; }
			// Each assignment, including null, raises PropertyChanged; null makes cookie absent,
			// so tag 3 is skipped.
			set { _cookie = value; OnPropertyChanged("cookie"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cookieSpecified
		{
			get { return _cookie != null; }
			set { if (value == (_cookie == null)) _cookie = value ? this.cookie : default;}
		}
		private bool ShouldSerializecookie() => cookieSpecified;
		private void Resetcookie() => cookieSpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The handler is copied to a local so that an unsubscribe on another thread cannot
			// null it between the check and the call.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[ProtoContract(Name=@"TotpCookieStore")]
	[global::System.Serializable]
	public class TotpCookieStore : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public TotpCookieStore() {}
		
		/// <summary>
		/// The list is never null and has no setter: entries decoded from tag 1 are appended in
		/// wire order, and reading into a store that already holds entries appends to them, so
		/// repeated entries are all kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TotpCookieEntry> _cookies = new global::System.Collections.Generic.List<TotpCookieEntry>();
		[ProtoMember(1, Name=@"cookies", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TotpCookieEntry> cookies
		{
			get { return _cookies; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
