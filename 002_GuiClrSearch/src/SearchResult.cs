using System;

using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// A class representing search results. It's a base class for more specific result types.
    /// </summary>
    public class SearchResult : ISearchResult
    {
        // Id of the device which was the subject of this search result.
        protected DeviceGid m_pDevice;
        // Start time of the result.
        private System.DateTime m_startTime;
        // End time of this result.
        private System.DateTime m_endTime;
        // Duration of the search result
        private System.TimeSpan m_duration;

        /// <summary>
        /// Private and never called, so results cannot be copy-constructed through this overload;
        /// the body copies nothing.
        /// </summary>
        private SearchResult(SearchResult other) { }

        /// <summary>
        /// Create search result with a given device, start time and end time.
        /// </summary>
        /// <param name="pDevice">Device that the search result is on.</param>
        /// <param name="startTime">Start time of the search result.</param>
        /// <param name="endTime">End time of the search result.</param>
        public SearchResult(DeviceGid pDevice, DateTime startTime, DateTime endTime)
        {
            m_pDevice = pDevice;
            m_startTime = startTime;
            m_endTime = endTime;
            // Duration is end minus start, floored to one second so an instant event stays
            // visible, e.g. start 10:00:00 and end 10:00:00 give 1 s, while 10:00:00 to 10:00:05
            // gives 5 s.
            m_duration = endTime.Subtract(startTime);
            // A reversed range (end before start) gives a negative span, which this floor also
            // lifts to one second; StartTime and EndTime keep the values as passed.
            if (m_duration < new TimeSpan(0, 0, 1))
            {
                m_duration = new TimeSpan(0, 0, 1);
            }
        }

        /// <summary>
        /// Private no-op that returns this unchanged; it copies no fields from the other result.
        /// </summary>
        private SearchResult op_Assign(SearchResult other)
        {
            return this;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            else
            {
            }
        }

        public void Dispose()
        {
            // SuppressFinalize follows Dispose(true) so a finalizer does not run again after
            // explicit disposal.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Equality operator. Returns true iff the passed search result has the same type, 
        /// device, start time and end time as this one.
        /// </summary>
        public virtual bool op_Equality(SearchResult other)
        {
            // Type is virtual, so two results with equal device and times but different subclasses
            // are never equal; a null argument gives false and does not throw.
            return !ReferenceEquals(other, null) && Type == other.Type && m_pDevice == other.m_pDevice
                && m_startTime == other.m_startTime && m_endTime == other.m_endTime;
        }

        /// <summary>
        /// Inequality operator. Returns true iff the passed search result does not have the same type, 
        /// device, start time and end time as this one.
        /// </summary>
        public virtual bool op_Inequality(SearchResult other)
        {
            // Inherits the null handling of op_Equality, so a null argument counts as unequal.
            return !op_Equality(other);
        }

        /// <summary>
        /// Less than operator. Returns true iff this search result starts before the passed one, or
        /// starts at the same time and ends before it, or starts and ends at the same time and has
        /// a lower type.
        /// </summary>
        public bool op_LessThan(SearchResult other)
        {
            // Ordering key is start, then end, then Type; the device is not part of it, so results
            // on different devices with equal keys are neither less nor greater. A null other
            // throws NullReferenceException here.
            if (m_startTime < other.m_startTime)
            {
                return true;
            }
            else if (m_startTime == other.m_startTime)
            {
                if (m_endTime < other.m_endTime)
                {
                    return true;
                }
                else if (m_endTime == other.m_endTime)
                {
                    if (Type < other.Type)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Greater than operator. Returns true iff this search result starts after the passed one, or
        /// starts at the same time and ends after it, or starts and ends at the same time and has
        /// a higher type.
        /// </summary>
        public bool op_GreaterThan(SearchResult other)
        {
            // Mirror of op_LessThan on the same three keys; a null other throws here too.
            if (m_startTime > other.m_startTime)
            {
                return true;
            }
            else if (m_startTime == other.m_startTime)
            {
                if (m_endTime > other.m_endTime)
                {
                    return true;
                }
                else if (m_endTime == other.m_endTime)
                {
                    if (Type > other.Type)
                    {
                        return true;
                    }
                }
            }
            return false;                        
        }

        /// <summary>
        /// Less than equal operator. Returns true iff this search result is not greater than the passed one.
        /// </summary>
        public bool op_LessThanOrEqual(SearchResult other)
        {
            // Defined as the negation of greater-than, so it is true for equal keys even when
            // devices differ.
            return !op_GreaterThan(other);
        }

        /// <summary>
        /// Greater than equal operator. Returns true iff this search result is not less than the passed one.
        /// </summary>
        public bool op_GreaterThanOrEqual(SearchResult other)
        {
            // Defined as the negation of less-than, with the same equal-key behaviour.
            return !op_LessThan(other);
        }

        /// <summary>
        /// Subclasses override this; the value drives both equality and the final ordering
        /// tie-break.
        /// </summary>
        public virtual SearchResultType Type => SearchResultType.unknown;

        public virtual DeviceGid DeviceId => m_pDevice;

        /// <summary>
        /// Return the id of the server that the device is on.
        /// </summary>
        public virtual ServerGid ServerId => m_pDevice.ToServerGid;

        /// <summary>
        /// Return the start time of the search result.
        /// </summary>
        public virtual DateTime StartTime => m_startTime;

        /// <summary>
        /// Return the end time of the search result.
        /// </summary>
        public virtual DateTime EndTime => m_endTime;

        /// <summary>
        /// Return the time duration of the search result.
        /// </summary>
        public virtual TimeSpan Duration => m_duration;
    }
}
