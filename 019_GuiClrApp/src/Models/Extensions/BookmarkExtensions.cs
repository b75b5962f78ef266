/*
 * Converts bookmarks between the app's model and Tranquility cloud objects. ToModel builds a
 * Bookmark from a TqBookmark, mapping its data source ids to device gids of authenticated
 * clusters, its ids to gids through the lookup service, and its user to a name fetched over the
 * user link. The other two public methods go the opposite way, building a patch or a new-bookmark
 * object whose data source ids are each device gid's DeviceIdString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NodaTime;
using Tranquility.Net;
using GuiClr.App.Gids;
using NodaTime.Extensions;

namespace GuiClr.App.Models.Extensions
{
	/// <summary>
	/// Conversions between Bookmark models and Tranquility bookmark objects.
	/// </summary>
	public static class BookmarkExtensions
	{
		/// <summary>
		/// Converts a Tranquility bookmark to a <see cref="Bookmark"/>, looking up its devices
		/// and the name of its user.
		/// </summary>
		/// <param name="tqBookmark">Bookmark from the Tranquility cloud service.</param>
		/// <param name="gidLookupService">Service used to look up gids from guids.</param>
		/// <returns>The converted bookmark.</returns>
		public static async Task<Bookmark> ToModel(this TqBookmark tqBookmark, IGidLookupService gidLookupService)
		{
			// A bookmark without a system id can't be tied to a cluster and is rejected; a missing
			// user id falls back to the empty Uuid so a user gid can still be looked up.
			string clusterGuid = tqBookmark._SystemId ?? throw new ArgumentException();
			string userGuid = tqBookmark.UserId ?? EagleClr.Uuid.Empty.ToString();

			// Entity infos are read once into a list, so every data source id is matched against
			// the same snapshot. Ids with no matching device are dropped, so Devices may hold
			// fewer entries than DataSourceIds.
			var authenticatedEntityList = ClusterOps.GetAllEntityInfosForAuthenticatedClusters()
					.ToList();
			var deviceGids = new List<DeviceGid>();
			foreach (var dataSourceId in tqBookmark.DataSourceIds)
			{
				var matchingEntity = authenticatedEntityList.FirstOrDefault(
														device => device.Id.DeviceIdString ==
																  dataSourceId);
				if (matchingEntity != null)
				{
					deviceGids.Add(matchingEntity.Id);
				}
			}
			
			// Only a bookmark with a user id costs a request over its user link; otherwise the
			// name stays Unknown.
			var userName = "Unknown";
			if (tqBookmark.UserId != null)
			{
				var user = await tqBookmark.UseRel("rel/user").GetAsync<TqUser>();
				userName = user.Name;
			}

			// Missing start or end times become DateTime.MaxValue, and a missing Protected flag
			// becomes false.
			return new Bookmark(
				id: gidLookupService.GetBookmarkGidFromGuid(tqBookmark.Id, clusterGuid), 
				name: tqBookmark.Name,
				startTime: tqBookmark.StartTime?.ToDateTimeUtc() ?? DateTime.MaxValue,
				endTime: tqBookmark.EndTime?.ToDateTimeUtc() ?? DateTime.MaxValue,
				creationTime: tqBookmark.CreationTime.ToDateTimeUtc(),
				isProtected: tqBookmark.Protected ?? false,
				description: tqBookmark.Description,
				devices: deviceGids, 
				userGid: gidLookupService.GetUserGidFromGuid(userGuid, clusterGuid), 
				userName: userName
			);
		}

		public static TqBookmark.Patch ToTqBookmarkPatch(this Interfaces.IBookmark bookmark)
		{
			return new TqBookmark.Patch()
			{
				DataSourceIds = ConvertDeviceGidListToStringList_(bookmark.Devices),
				Description = bookmark.Description,
				EndTime = bookmark.EndTime.ToInstant(),
				Name = bookmark.Name,
				Protected = bookmark.IsProtected,
				StartTime = bookmark.StartTime.ToInstant(),
				UserId = bookmark.UserGid.GidAsString
			};
		}

		public static TqNewBookmark ToTqNewBookmark(this Interfaces.IBookmark bookmark)
		{
			var newBookmark = new TqNewBookmark()
			{
				Name = bookmark.Name, 
				StartTime = bookmark.StartTime.ToInstant(),
				EndTime = bookmark.EndTime.ToInstant(),
				Description = bookmark.Description, 
				Protected = bookmark.IsProtected,
				DataSourceIds = ConvertDeviceGidListToStringList_(bookmark.Devices)
			};
			// The system id is set after the initializer, from the cluster part of the bookmark's
			// gid.
			newBookmark._SystemId = bookmark.Id.ToClusterGid.ToString();
			return newBookmark;
		}

		private static List<String> ConvertDeviceGidListToStringList_(
													IEnumerable<DeviceGid> deviceGidList)
		{
			var dataSourceList = new List<String>();
			var devices = deviceGidList.ToList();

			foreach (var device in devices)
			{
				dataSourceList.Add(device.DeviceIdString);
			}

			return dataSourceList;
		}
	}
}
