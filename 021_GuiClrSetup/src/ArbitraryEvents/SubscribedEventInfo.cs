/*
 * Holds one event subscription's editable settings: the chosen event type, a source field and a
 * data field, filter flags, a source value, data start and end values, a motion flag and a display
 * name. Assigning AvailableEvent resets them all and picks the event's first source and data
 * field, whose type strings supply defaults. Motion, the data filter and the data-available flag
 * are linked. Turning motion on forces the filter on, turning the filter off clears motion, and
 * any start or end value edit re-checks the values and clears motion when the filter is off or the
 * check fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GuiClr.Setup.ArbitraryEvents
{
    public class SubscribedEventInfo : INotifyPropertyChanged, IEquatable<SubscribedEventInfo>
    {
        /// <summary>
        /// AvailableEvent, IsMotion, DataFilter and IsMotionEventDataAvailable write some of these
        /// fields directly, so several settings can change before any notification goes out.
        /// </summary>
        bool m_isMotion;
        bool m_isDataAvailable;
        EventSource? m_eventSource;
        bool m_sourceFilter;
        string m_sourceValue;
        EventData? m_data;
        bool m_dataFilter;
        string m_dataStartValue;
        string m_dataEndValue;
        AvailableEventInfo m_availableEvent;
        string m_friendlyName;
        /// <summary>
        /// Pair of two empty strings used as the initial value of SelectedHead.
        /// </summary>
        public static KeyValuePair<string, string> k_emptyHead = new KeyValuePair<string, string>(string.Empty, string.Empty); 
        KeyValuePair<string, string> m_selectedHead = k_emptyHead; 

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsMotion
        {
            get => m_isMotion;
            // Turning motion on also sets the data filter field and notifies DataFilter, but it
            // bypasses the DataFilter setter, so the data-available flag is not recomputed.
            // Turning motion off leaves the filter as it is.
            set
            {
                m_isMotion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsMotion"));
                if (m_isMotion)
                {
                    m_dataFilter = m_isMotion;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataFilter"));
                }
            }
        }

        public bool IsDataStartEndValueAvailable
        {
            get => m_isDataAvailable;
            set
            {
                m_isDataAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsDataStartEndValueAvailable"));
            }
        }

        public EventSource? Source
        {
            get => m_eventSource;
            set
            {
                m_eventSource = value;
                // A null source only clears the selection. A non-null source resets SourceValue to
                // the default for its type, so an int-typed field named "channel" gets "1" and
                // other int fields get "0"; SourceValue is notified before Source.
                if (m_eventSource != null)
                {
                    var source = ((EventSource?)m_eventSource).Value;
                    SourceValue = RetrieveDefaultSourceType(source.SourceName, source.SourceType);
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Source"));
            }
        }

        public bool SourceFilter
        {
            get => m_sourceFilter;
            set
            {
                m_sourceFilter = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SourceFilter"));
            }
        }

        public string SourceValue
        {
            get => m_sourceValue;
            set
            {
                m_sourceValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SourceValue"));
            }
        }

        public EventData? Data
        {
            get => m_data;
            set
            {
                m_data = value;
                // Selecting a data field resets the start value and then the end value to the
                // defaults for its type, for example "1" and "0" for int, or "True" and "False"
                // for boolean. Each assignment reruns the availability check, and the first one
                // still sees the old end value.
                if (m_data != null)
                {
                    var data = ((EventData?)m_data).Value;
                    DataStartValue = RetrieveDefaultDataStartType(data.DataType);
                    DataEndValue = RetrieveDefaultDataEndType(data.DataType);
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Data"));
            }
        }

        public bool DataFilter
        {
            get => m_dataFilter;
            set
            {
                m_dataFilter = value;
                // Turning the filter off while motion is on clears motion through its field and
                // notifies IsMotion after DataFilter.
                bool motionIsDisabled = false;
                if (!m_dataFilter && m_isMotion)
                {
                    m_isMotion = false;
                    motionIsDisabled = true;
                }

                // Here the availability flag simply copies the filter flag; the start/end
                // comparison only reruns when one of those values is assigned.
                m_isDataAvailable = m_dataFilter;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataFilter"));

                if (motionIsDisabled)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsMotion"));
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsDataStartEndValueAvailable"));
            }
        }

        public string DataStartValue
        {
            get => m_dataStartValue;
            set
            {
                m_dataStartValue = value;
                IsMotionEventDataAvailable();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataStartValue"));
            }
        }

        public string DataEndValue
        {
            get => m_dataEndValue;
            set
            {
                m_dataEndValue = value;
                IsMotionEventDataAvailable();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataEndValue"));
            }
        }

        public AvailableEventInfo AvailableEvent
        {
            get => m_availableEvent;
            set
            {
                m_availableEvent = value;
                // Fields are reset directly, without notifications, so the defaulting setters
                // below start from a clean state; the notifications at the end cover the silently
                // reset values.
                m_isMotion = false;
                m_sourceFilter = false;
                m_dataFilter = false;
                m_isDataAvailable = false;
                m_sourceValue = "";
                m_dataStartValue = "";
                m_dataEndValue = "";
                // The value must not be null, because its Name and both lists are read without a
                // check.
                FriendlyName = m_availableEvent.Name;
                if (m_availableEvent.Source.Any())
                {
                    Source = m_availableEvent.Source.First();
                }
                else
                {
                    SourceFilter = false;
                }

                // For an event with no data fields, the else branch clears the filter through its
                // setter, which also clears the data-available flag and notifies it.
                if (m_availableEvent.Data.Any())
                {
                    Data = m_availableEvent.Data.First();
                }
                else
                {
                    DataFilter = false;
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AvailableEvent"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SourceValue"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataStartValue"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataEndValue"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsMotion"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsDataStartEndValueAvailable"));
            }
        }

        public string FriendlyName
        {
            get => m_friendlyName;
            set
            {
                m_friendlyName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("FriendlyName"));
            }
        }


        /// <summary>
        /// Plain auto-property: setting it raises no PropertyChanged, and it takes no part in
        /// equality or hashing.
        /// </summary>
        public bool IsMultihead { get; set; }


        public KeyValuePair<string, string> SelectedHead
        {
            get => m_selectedHead;
            set
            {
                m_selectedHead = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedHead"));
            }
        }

        public bool Equals(SubscribedEventInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // IsDataStartEndValueAvailable, IsMultihead and SelectedHead are left out. Source and
            // Data compare by value as nullable structs, and AvailableEvent compares through its
            // own Equals.
            return IsMotion == other.IsMotion
                   && Equals(Source, other.Source)
                   && SourceValue == other.SourceValue
                   && SourceFilter == other.SourceFilter
                   && Equals(Data, other.Data)
                   && DataFilter == other.DataFilter
                   && DataStartValue == other.DataStartValue
                   && DataEndValue == other.DataEndValue
                   && Equals(AvailableEvent, other.AvailableEvent)
                   && FriendlyName == other.FriendlyName;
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

            return Equals((SubscribedEventInfo) obj);
        }

        /// <summary>
        /// Mixes in the same ten settings that Equals compares, multiplying by 397 and XOR-ing each
        /// one, so equal objects get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = IsMotion.GetHashCode();
                hashCode = (hashCode * 397) ^ (Source != null ? Source.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ SourceFilter.GetHashCode();
                hashCode = (hashCode * 397) ^ (SourceValue != null ? SourceValue.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Data != null ? Data.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ DataFilter.GetHashCode();
                hashCode = (hashCode * 397) ^ (DataStartValue != null ? DataStartValue.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DataEndValue != null ? DataEndValue.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AvailableEvent != null ? AvailableEvent.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FriendlyName != null ? FriendlyName.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Picks a default source value from the field's type string. The type is matched as a
        /// case-sensitive substring in the order boolean, string, int; any other type gives an
        /// empty string, and a null type would throw.
        /// </summary>
        static string RetrieveDefaultSourceType(string name, string type)
        {
            if (type.Contains("boolean"))
            {
                return "True";
            }

            if (type.Contains("string"))
            {
                return "";
            }

            if (type.Contains("int"))
            {
                return name == "channel" ? "1" : "0";
            }

            return "";
        }

        /// <summary>
        /// For boolean and int, these start defaults differ from the end defaults in
        /// RetrieveDefaultDataEndType, so a newly chosen field of those types passes the start/end
        /// check. String types give two empty values, which fail it.
        /// </summary>
        static string RetrieveDefaultDataStartType(string type)
        {
            if (type.Contains("boolean"))
            {
                return "True";
            }

            if (type.Contains("string"))
            {
                return "";
            }

            if (type.Contains("int"))
            {
                return "1";
            }

            return "";
        }

        static string RetrieveDefaultDataEndType(string type)
        {
            if (type.Contains("boolean"))
            {
                return "False";
            }

            if (type.Contains("string"))
            {
                return "";
            }

            if (type.Contains("int"))
            {
                return "0";
            }

            return "";
        }

        /// <summary>
        /// Recomputes the data-available flag only when the filter is on and both values are
        /// non-null: it removes spaces and requires two non-empty values that differ when case is
        /// ignored. Otherwise the flag keeps its value. Motion is then cleared if the flag is false
        /// or the filter is off.
        /// </summary>
        void IsMotionEventDataAvailable()
        {
            var dataStart = m_dataStartValue;
            var dataEnd = m_dataEndValue;
            if (m_dataStartValue != null && m_dataEndValue != null)
            {
                if (m_dataFilter)
                {
                    dataStart = dataStart.Replace(" ", "");
                    dataEnd = dataEnd.Replace(" ", "");
                    // For example, start "1" and end "0" pass, while start "True" and end " true "
                    // become "True" and "true", which are equal when case is ignored, so they
                    // fail.
                    m_isDataAvailable = (dataStart != "" && dataEnd != "" && !dataStart.Equals(dataEnd, StringComparison.OrdinalIgnoreCase));
                }
            }

            if (!m_isDataAvailable || m_dataFilter == false)
            {
                m_isMotion = false;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsMotion"));
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsDataStartEndValueAvailable"));
        }
    }
}
