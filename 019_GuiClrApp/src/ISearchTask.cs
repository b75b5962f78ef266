using System;
using System.Collections;
using System.Threading.Tasks;

namespace GuiClr.App
{
  public enum SearchState
  {
    Searching,
    SearchCanceled,
    IdleWithoutResults,
    IdleWithResults,
    SearchError,
    // The names 034's SearchBase reports (AwaitingQuery when results are shown).
    Working = Searching,
    Error = SearchError,
    AwaitingQuery = IdleWithResults,
    NoResults = IdleWithoutResults
  }

  public enum SearchGroupType
  {
    None,
    Date,
    Device,
  }

  public enum SearchGroupingType
  {
    None,
    Relevance,
    Device,
    // The names 034's search tasks and providers group by; results in time order are not grouped.
    ByRelevance = Relevance,
    ByDevice = Device,
    ThumbnailGroupByDevice = Device,
    ThumbnailGroupByPerson = Relevance,
    Time = None
  }

  public enum SearchTimeRangeType
  {
    None,
    Before,
    After,
    Advanced,
    // The name 029's bounding box menu uses.
    Custom = Advanced
  }

  public interface ISearchTask : IDisposable
  {
    
    /// <summary>
    /// SearchAsync may be called only once per task. To search again, create a new task.
    /// </summary>
    Task SearchAsync(); //may only be called once
    
    /// <summary>
    /// Cancels the search asynchronous.
    /// </summary>
    /// <returns>The search task.</returns>
    Task CancelSearchAsync();

    /// <summary>
    /// Gets the enumerable of search results.
    /// </summary>
    IEnumerable Results { get; }
    /// <summary>
    /// Gets a value indicating whether the searchTask is searching.
    /// </summary>
    /// <value>
    ///   <c>true</c> if it is searching; otherwise, <c>false</c>.
    /// </value>
    bool IsSearching { get; }

    /// <summary>
    /// Gets a value indicating whether the search has results.
    /// </summary>
    /// <value>
    ///   <c>true</c> if it has result; otherwise, <c>false</c>.
    /// </value>
    bool HasResults { get; }

    /// <summary>
    /// Gets the starting search time.
    /// </summary>
    DateTime StartTime { get; }

    /// <summary>
    /// Gets the ending search time.
    /// </summary>
    DateTime EndTime { get; }
    /// <summary>
    /// Gets the search state.
    /// </summary>
    SearchState SearchState{ get; }

    /// <summary>
    /// The tab that shows this search.
    /// </summary>
    ITabPanel TabPanel { get;  }

    /// <summary>
    /// Whether the task has been disposed. Check it before using the task.
    /// </summary>
    bool IsDisposed { get; }
  }
}
