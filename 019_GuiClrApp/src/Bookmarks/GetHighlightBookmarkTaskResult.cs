/*
 * Wraps a single bookmark from a callback task along with whether the view should zoom to it. The
 * factory captures the zoom flag up front and pairs it with the task's untyped result.
 */
using GuiClr.App.Models.Interfaces;
using GuiClr.App.Tasks;

namespace GuiClr.App.Bookmarks
{
	public class GetHighlightBookmarkTaskResult : ICallbackTaskResult
	{
		public GetHighlightBookmarkTaskResult(bool zoomIntoResult, IBookmark result)
		{
			ShouldZoomIntoResult = zoomIntoResult;
			Result = result;
		}

		public bool ShouldZoomIntoResult { get; }
		public IBookmark Result { get; }
	}

	public class GetHighlightBookmarkResultFactory : ICallbackTaskResultFactory<ICallbackTaskResult>
	{
		public GetHighlightBookmarkResultFactory(bool zoomIntoResult)
		{
			m_shouldZoomIntoResult = zoomIntoResult;
		}

		public ICallbackTaskResult CreateResult(object result)
		{
			// A null result or one that is not an IBookmark throws ArgumentException.
			if (result is IBookmark resultBookmarks)
			{
				return new GetHighlightBookmarkTaskResult(m_shouldZoomIntoResult, resultBookmarks);
			}

			throw new System.ArgumentException("Invalid result.");
		}

		private readonly bool m_shouldZoomIntoResult;
	}
}
