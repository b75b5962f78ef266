/*
 * Describes an event type that can be subscribed to: its name, its topic, and lists of source and
 * data fields, each field being a name and a type string. AvailableEventInfo sorts by name. Two
 * instances are equal when their name, topic and both lists match; IsEnabledTopic takes no part in
 * equality or hashing.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Setup.ArbitraryEvents
{
    /// <summary>
    /// Holds the name and type strings of one field. The struct's default Equals compares both
    /// strings by value, and the list comparisons in AvailableEventInfo rely on that; EventData
    /// works the same way.
    /// </summary>
    public struct EventSource
    {
        public string SourceName { get; set; }
        public string SourceType { get; set; }
    }

    public struct EventData
    {
        public string DataName { get; set; }
        public string DataType { get; set; }
    }

    public class AvailableEventInfo : System.IEquatable<AvailableEventInfo>, System.IComparable<AvailableEventInfo>
    {
        public string Name { get; set; }
        public string Topic { get; set; }
        public bool IsEnabledTopic { get; set; }

        public List<EventSource> Source { get; set; } = new List<EventSource>();

        public List<EventData> Data { get; set; } = new List<EventData>();

        /// <summary>
        /// Orders by Name using the current culture's string comparison; any instance sorts after
        /// null.
        /// </summary>
        public int CompareTo(AvailableEventInfo other)
        {
            if (other == null)
            {
                return 1;
            }

            return string.Compare(Name, other.Name);
        }

        public bool Equals(AvailableEventInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The lists must match in length and order, so the same fields in a different order
            // make the objects unequal.
            return other != null && Name == other.Name && Topic == other.Topic && Source.SequenceEqual(other.Source) && Data.SequenceEqual(other.Data);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AvailableEventInfo) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The unchecked block lets the multiply-and-add wrap around on overflow instead of
                // throwing.
                var hashCode = 636951671;
                hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Name);
                hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Topic);
                // The lists hash by their contents, matching the comparison made in Equals.
                hashCode = (hashCode * -1521134295) + (Source == null ? 0 : Source.Aggregate(0, (h, s) => unchecked((h * 31) + s.GetHashCode())));
                hashCode = (hashCode * -1521134295) + (Data == null ? 0 : Data.Aggregate(0, (h, d) => unchecked((h * 31) + d.GetHashCode())));
                return hashCode;
            }
        }
    }
}
