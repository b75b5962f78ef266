/*
 * Holds a start and end time and keeps them in order: the two-argument constructor and both
 * setters pull the other end along when the two would cross, so the start never falls after the
 * end. Duration, containment and the empty test read the two fields directly. Equality, ordering
 * and the comparison operators hand both pairs of ends to EqualOps. The all-MinValue default value
 * counts as empty and converts to false.
 */
namespace EagleCs
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Encapsulates a range between two points in time.  This is a value (i.e.
    /// struct) type.
    /// </summary>
    public struct TimeRange : IComparable<TimeRange>, IEquatable<TimeRange>
    {
        /////////////////////////////////////////////////////////////////////////

        #region Constructors

        public TimeRange(DateTime startTime, DateTime endTime)
        {
            m_startTime = startTime;
            m_endTime = endTime;
            // When the start is later than the end, the end is moved up to the start, so new
            // TimeRange(10:00, 9:00) becomes a zero-length range at 10:00 rather than a negative
            // one.
            ValidateStartTime_();
        }

        public TimeRange(TimeRange other)
        {
            // No validation is needed here because the source's own constructor and setters
            // already keep its start at or before its end.
            m_startTime = other.StartTime;
            m_endTime = other.EndTime;
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Object Overrides

        public override bool Equals(object obj)
        {
            if (!(obj is TimeRange))
            {
                return (false);
            }
            // Unboxes the value and defers to the typed Equals so both overloads give the same
            // answer.
            return (Equals((TimeRange)obj));
        }

        public override int GetHashCode()
        {
            // Every zero-length range hashes to zero, since XOR of two equal DateTime hashes
            // cancels out.
            return (StartTime.GetHashCode() ^ EndTime.GetHashCode());
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Public Properties

        public DateTime StartTime
        {
            get
            {
                return (m_startTime);
            }
            set
            {
                m_startTime = value;
                // Setting a start past the end drags the end forward to it. The nested EndTime
                // setter then finds the two ends equal and does nothing more, so the calls stop
                // after one step.
                ValidateStartTime_();
            }
        }

        public DateTime EndTime
        {
            get
            {
                return (m_endTime);
            }
            set
            {
                m_endTime = value;
                // Setting an end before the start drags the start back to it, so moving the end of
                // 9:00–10:00 to 8:00 leaves 8:00–8:00.
                ValidateEndtime_();
            }
        }

        public TimeSpan Duration
        {
            get
            {
                // This is never negative, because the ends are kept in order.
                return (m_endTime.Subtract(m_startTime));
            }
        }

        public bool HasDuration
        {
            get
            {
                return (m_startTime != m_endTime);
            }
        }

        /// <summary>
        /// Whether the time lies in the range, both ends included (034's searches keep the sources
        /// and selections that fall in their period).
        /// </summary>
        public bool ContainsTime(DateTime time)
        {
            // A zero-length range contains only its single instant.
            return (time >= m_startTime && time <= m_endTime);
        }

        public bool IsEmpty
        {
            get
            {
                // Only the struct's default value matches here, so a range from MinValue to any
                // later time is not empty.
                return (m_startTime == DateTime.MinValue &&
                    m_endTime == DateTime.MinValue);
            }
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Private Methods

        private void ValidateStartTime_()
        {
            if (m_startTime > m_endTime)
            {
                EndTime = m_startTime;
            }
        }

        private void ValidateEndtime_()
        {
            if (m_endTime < m_startTime)
            {
                StartTime = m_endTime;
            }
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region IComparable Members

        public int CompareTo(TimeRange other)
        {
            // Passes the start pair ahead of the end pair to EqualOps.
            return (EqualOps.ElementCompare(
                StartTime, other.StartTime, EndTime, other.EndTime));
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region IEquatable Members

        public bool Equals(TimeRange other)
        {
            return (EqualOps.ElementEquals(
                StartTime, other.StartTime, EndTime, other.EndTime));
        }
        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Operators

        public static bool operator ==(TimeRange range1, TimeRange range2)
        {
            return (range1.Equals(range2));
        }

        public static bool operator !=(TimeRange range1, TimeRange range2)
        {
            return (!range1.Equals(range2));
        }

        public static bool operator <(TimeRange range1, TimeRange range2)
        {
            return (range1.CompareTo(range2) < 0);
        }

        public static bool operator <=(TimeRange range1, TimeRange range2)
        {
            return (range1.CompareTo(range2) <= 0);
        }

        public static bool operator >(TimeRange range1, TimeRange range2)
        {
            return (range1.CompareTo(range2) > 0);
        }

        public static bool operator >=(TimeRange range1, TimeRange range2)
        {
            return (range1.CompareTo(range2) >= 0);
        }

        public static implicit operator bool(TimeRange range)
        {
            // This lets a range be tested directly in a condition, where it is true unless both
            // ends are MinValue.
            return (!range.IsEmpty);
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////

        #region Private Data

        private DateTime m_startTime;
        private DateTime m_endTime;

        #endregion

        /////////////////////////////////////////////////////////////////////////
    }
}
