/*
 * Wraps one appearance search result so a query session can hand it out through
 * IQuerySessionResult, sort it and look it up in hashed collections. Ordering defers to the shared
 * comparer from SearchResultComparer. Equality treats two wrappers as the same result when device,
 * start time and object id all match.
 */
namespace GuiClr.Search
{
    using App;
    using GuiClr.ImagePanel;
    using System;

    /**
    * \class AppearanceQuerySessionResult
    * \brief Class for holding individual search results
    *
    * This function encapsulates the individual search results found based on a query.
    */
    public class AppearanceQuerySessionResult : IQuerySessionResult<SearchResultAppearance>, IComparable<AppearanceQuerySessionResult>
    {
#region Public Methods

        public AppearanceQuerySessionResult()
        {
        }

        public AppearanceQuerySessionResult(SearchResultAppearance result)
        {
            SearchResult = result;
        }
        
        #region IComparable Implementation
        public int CompareTo(AppearanceQuerySessionResult other)
        {
            // A null other counts as smaller than this instance, so in ascending order nulls sort
            // first.
            if (other == null)
            {
                return 1;
            }

            return SearchResultComparer.GetSearchResultComparer().Compare(this.SearchResult, other.SearchResult);
        }

        #endregion

#endregion
        #region IQuerySessionResult Implementation
        /// <summary>
        /// The explicit interface property below forwards to this property, so a value set
        /// through IQuerySessionResult is seen here and the reverse.
        /// </summary>
        public SearchResultAppearance SearchResult { get; set; }

        SearchResultAppearance IQuerySessionResult<SearchResultAppearance>.SearchResult { get { return SearchResult; } set { SearchResult = value; } }
        #endregion

#region Interface Implementation
        #region Equality

        public override bool Equals(object obj)
        {
            // Any object that is not an AppearanceQuerySessionResult becomes null here, so it is
            // never equal to this non-null instance.
            return Equals_(this, obj as AppearanceQuerySessionResult);
        }

        public override int GetHashCode()
        {
            return GetHashCode_(this);
        }

        private bool Equals_(AppearanceQuerySessionResult querySessionResultA, AppearanceQuerySessionResult querySessionResultB)
        {
            if (querySessionResultA == null)
            {
                return querySessionResultB == null;
            }
            else if (querySessionResultB == null)
            {
                return false;
            }

            // All three keys must match. For example, two results with the same device and start
            // time but different object ids are distinct results.
            return (querySessionResultA.SearchResult.DeviceId == querySessionResultB.SearchResult.DeviceId) &&
                    (querySessionResultA.SearchResult.StartTime == querySessionResultB.SearchResult.StartTime) &&
                    (querySessionResultA.SearchResult.ObjectId == querySessionResultB.SearchResult.ObjectId);
        }

        private int GetHashCode_(AppearanceQuerySessionResult result)
        {
            if (result != null)
            {
                var sr = result.SearchResult;

                // ObjectId is left out of the hash. This still agrees with Equals, because equal
                // results always share device and start time; results that differ only by object
                // id just share a hash value.
                return sr.DeviceId.GetHashCode() ^ sr.StartTime.GetHashCode();
            }

            return 0;
        }

        #endregion

#endregion
    }
}
