using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Setup
{
	/// <summary>
	/// One licence plate on a watch list and how closely a read plate must match it (0 to 1).
	/// </summary>
	public class LprWatch : ProxyBase
	{
		public string LicensePlate { get => m_licensePlate; set => SetValue_( ref m_licensePlate, value, () => LicensePlate ); } string m_licensePlate;
		public float Confidence { get => m_confidence; set => SetValue_( ref m_confidence, value, () => Confidence ); } float m_confidence;
	}

	/// <summary>
	/// A site's licence-plate watch list as LprWatchListsSetup shows it: its gid, name,
	/// description, plates, and the directory path it is stored under.
	/// </summary>
	public class LprWatchList : ProxyBase
	{
		public LprWatchList( Gid gid )
		{
			Gid = gid;
		}

		public LprWatchList( ProtoBufLprWatchList watchList )
		{
			Gid = watchList.Gid;
			Name = watchList.Name;
			Description = watchList.Description;
			Watches = new ObservableCollection<LprWatch>( watchList.Watches.Select( w => new LprWatch { LicensePlate = w.LicensePlate, Confidence = w.Confidence } ) );
		}

		public Gid Gid { get; }
		public string Name { get => m_name; set => SetValue_( ref m_name, value, () => Name ); } string m_name;
		public string Description { get => m_description; set => SetValue_( ref m_description, value, () => Description ); } string m_description;
		public string Path { get; set; }
		public ObservableCollection<LprWatch> Watches { get => m_watches; set => SetValue_( ref m_watches, value, () => Watches ); } ObservableCollection<LprWatch> m_watches = new ObservableCollection<LprWatch>();
	}

	/// <summary>
	/// A licence-plate watch list as the site directory stores it under /Setup/Lpr/Shared/WatchLists.
	/// Tags 1 to 3 are those of Pb.CmnSys.LicensePlate.WatchListSummary; the plates follow as 4.
	/// </summary>
	[ProtoContract]
	public class ProtoBufLprWatchList
	{
		public ProtoBufLprWatchList()
		{
		}

		public ProtoBufLprWatchList( LprWatchList watchList )
		{
			Gid = watchList.Gid;
			Name = watchList.Name;
			Description = watchList.Description;
			Watches = watchList.Watches.Select( w => new ProtoBufLprWatch { LicensePlate = w.LicensePlate, Confidence = w.Confidence } ).ToList();
		}

		[ProtoMember(1)]
		public Gid Gid { get; set; }

		[ProtoMember(2)]
		public string Name { get; set; }

		[ProtoMember(3)]
		public string Description { get; set; }

		[ProtoMember(4)]
		public List<ProtoBufLprWatch> Watches { get; set; } = new List<ProtoBufLprWatch>();
	}

	/// <summary>
	/// One plate of a stored licence-plate watch list.
	/// </summary>
	[ProtoContract]
	public class ProtoBufLprWatch
	{
		[ProtoMember(1)]
		public string LicensePlate { get; set; }

		[ProtoMember(2)]
		public float Confidence { get; set; }
	}

	/// <summary>
	/// Asks, before a watch-list import, whether the imported plates replace the list's plates
	/// (Overwrite) or are added to them.
	/// </summary>
	public class LprWatchListEntriesOverwritePopup : ProxyBase
	{
		public bool Overwrite { get => m_bOverwrite; set => SetValue_( ref m_bOverwrite, value, () => Overwrite ); } bool m_bOverwrite;
	}
}
