/*
 * Wraps a bookmark collection produced by a callback task together with the device it was
 * requested for. The factory is built with that device ID and turns the task's untyped result into
 * this typed object.
 */
using System.Collections.Generic;
using GuiClr.App.Models.Interfaces;
using GuiClr.App.Tasks;

namespace GuiClr.App.Bookmarks
{
	public class GetDeviceBookmarksResult : ICallbackTaskResult
	{
		public GetDeviceBookmarksResult(DeviceGid targetDeviceGid, IEnumerable<IBookmark> result)
		{
			TargetDeviceGid = targetDeviceGid;
			Result = result;
		}

		public DeviceGid TargetDeviceGid { get; }
		public IEnumerable<IBookmark> Result { get; }
	}

	public class GetDeviceBookmarksResultFactory : ICallbackTaskResultFactory<ICallbackTaskResult>
	{
		public GetDeviceBookmarksResultFactory(DeviceGid targetDeviceGid)
		{
			m_targetDeviceGid = targetDeviceGid;
		}

		public ICallbackTaskResult CreateResult(object result)
		{
			// Anything that is not an IEnumerable<IBookmark>, including null, throws
			// ArgumentException.
			if (result is IEnumerable<IBookmark> resultBookmarks)
			{
				return new GetDeviceBookmarksResult(m_targetDeviceGid, resultBookmarks);
			}

			throw new System.ArgumentException("Invalid result.");
		}

		private readonly DeviceGid m_targetDeviceGid;
	}
}
