using EagleCs;
using GuiClr.App.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App.Models
{
	/// <summary>
	/// Mutable bookmark model; Clone copies the device list but shares every other reference-type
	/// value.
	/// </summary>
	public class Bookmark : IBookmark, ICloneable<IBookmark>
	{
		public Bookmark(BookmarkGid id, string name, 
						DateTime startTime, DateTime endTime,
						DateTime creationTime, bool isProtected, string description,
						IEnumerable<DeviceGid> devices, UserGid userGid, string userName)
		{
			Id = id;
			Name = name;
			StartTime = startTime;
			EndTime = endTime;
			CreationTime = creationTime;
			IsProtected = isProtected;
			Description = description;
			Devices = devices;
			UserGid = userGid;
			UserName = userName;
		}

		public BookmarkGid Id { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// Analysis window start time.
		/// </summary>
		public DateTime StartTime { get; set; }

		/// <summary>
		/// Analysis window end time.
		/// </summary>
		public DateTime EndTime { get; set; }
		
		/// <summary>
		/// Analysis window creation time.
		/// </summary>
		public DateTime CreationTime { get; set; }

		/// <summary>
		/// Convenience accessor for StartTime and EndTime fields.
		/// </summary>
		public TimeRange TimeRange
		{
			// Built anew on every read, so changing the returned TimeRange does not change the
			// bookmark; assign the property to update both times.
			get => new TimeRange(StartTime, EndTime);

			set
			{
				StartTime = value.StartTime;
				EndTime = value.EndTime; 
			}
		}

		/// <summary>
		/// Negative when EndTime is before StartTime; nothing here enforces their order.
		/// </summary>
		public TimeSpan Duration => EndTime.Subtract(StartTime);

		public bool IsProtected { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// Return bookmark devices, defined by their synthetic ids/hash.
		/// </summary>
		public IEnumerable<DeviceGid> Devices { get; set; }
		
		/// <summary>
		/// Gets the user gid.
		/// </summary>
		public UserGid UserGid { get; set; }

		/// <summary>
		/// Gets the user name.
		/// </summary>
		public string UserName { get; set; }

		public IBookmark Clone()
		{
			// Devices is materialized with ToList so the clone does not share a lazily evaluated
			// or later-modified sequence; a null Devices throws here.
			return new Bookmark( Id, Name, StartTime, EndTime, CreationTime, IsProtected, Description, Devices.ToList(), UserGid, UserName);
		}

		/// <summary>
		/// Throws if Devices is null, since the constructor accepts null without checking.
		/// </summary>
		public bool ContainsDevice(DeviceGid id) => Devices.Contains(id);
	}
}
