/*
 * Translates event descriptions between XML documents and editable objects. AvailableEventsParse
 * turns each Event element into an AvailableEventInfo with its numbered sources and data fields.
 * SubscribedEventsParse then reads RALVIBEXEvent elements and keeps a child only when
 * TryParseSubscribedEvent can tie it to one of those available events, stripping regex anchors
 * through TrimRegex. CollectSubscribedXML goes the other way, writing the edited subscriptions
 * back with anchors added by WrapRegex. Available events must therefore be parsed first, and the
 * only shared state is the static logger.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Xml;
using EagleClr;
using System.Collections;
using System.Linq;
using GuiClr.Setup.ArbitraryEvents;

namespace GuiClr.Setup
{
    public static class ArbitraryEventsParser
    {
        /// <summary>
        /// Output of CollectSubscribedXML: the serialized document plus the names of events that
        /// could not be written. The only construction in this file passes an empty list, so
        /// callers of CollectSubscribedXML always get an empty FailedEvents.
        /// </summary>
        public class WriteResult
        {
            public WriteResult(string xmlData, IEnumerable<string> failedEvents)
            {
                XmlData = xmlData;
                FailedEvents = failedEvents;
            }

            public string XmlData { get;  }
            
            public IEnumerable<string> FailedEvents { get; }
        }

        /// <summary>
        /// Parse Available Events from the Doc
        /// </summary>
        /// <returns>List of Events available</returns>
        public static IEnumerable<AvailableEventInfo> AvailableEventsParse(XmlDocument doc)
        {
            List<AvailableEventInfo> availableEventsList = new List<AvailableEventInfo>();
            // Only direct children of the root named Event are read; deeper or differently named
            // elements are ignored.
            foreach (XmlNode e in doc.DocumentElement.SelectNodes("Event"))
            {
                if (e.Attributes != null)
                {
                    // IsEnabledTopic is the inverse of IsDefaultSubscribed, so only the exact
                    // value "true" disables the topic; a missing attribute or "True" leaves it
                    // enabled.
                    AvailableEventInfo tempEvent = new AvailableEventInfo
                    {
                        Name = AttributeParseValue(e, "Name"),
                        Topic = AttributeParseValue(e, "Topic"),
                        IsEnabledTopic = !AttributeParseBool(e, "IsDefaultSubscribed"),
                        Source = AttributeParseEventSource(e),
                        Data = AttributeParseEventData(e)
                    };
                    availableEventsList.Add(tempEvent);
                }
            }
            // Ordering comes from AvailableEventInfo's own comparison, so the returned list does
            // not keep document order.
            availableEventsList.Sort();
            return availableEventsList;
        }

        /// <summary>
        /// Parse Subscribed events from doc
        /// </summary>
        /// <returns>List of Events currently subscribed</returns>
        public static IEnumerable<SubscribedEventInfo> SubscribedEventsParse(XmlDocument subscribedDoc, IEnumerable<AvailableEventInfo> availableEvents, ObservableCollection<KeyValuePair<string, string>> headList)
        {
            List<SubscribedEventInfo> subscribedEvents = new List<SubscribedEventInfo>();

            // Every subscribed event must match an available event by topic, so with none
            // available there is nothing to match and parsing is skipped.
            if (availableEvents == null || availableEvents.Count() == 0)
                return subscribedEvents;
            
            // A RALVIBEXEvent may hold several children and each is tried on its own; a rejected
            // child is logged and dropped without affecting its siblings.
            foreach (XmlNode a in subscribedDoc.DocumentElement.SelectNodes("RALVIBEXEvent"))
                foreach (XmlNode dev in a.ChildNodes)
                {
                    // Name and IsMotionEvent belong to the RALVIBEXEvent parent and are passed to every
                    // child. Only the exact string "true" marks motion.
                    if (TryParseSubscribedEvent(dev, availableEvents, AttributeParseValue(a, "Name"), AttributeParseValue(a, "IsMotionEvent") == "true", headList, out SubscribedEventInfo info))
                        subscribedEvents.Add(info);
                }
            return subscribedEvents;
        }

        /// <summary>
        /// Parse Value from XmlNode
        /// </summary>
        /// <returns>Value associated with name in the Xmlnode</returns>
        private static string AttributeParseValue(XmlNode node, string name)
        {
            // Returns null, not an empty string, for a missing attribute, so callers can tell
            // absent from empty and still compare with == directly.
            if (node.Attributes[name] == null)
            {
                return null;
            }
            return node.Attributes[name].Value;
        }

        /// <summary>
        /// Parse Bool from XmlNode
        /// </summary>
        /// <returns>Bool associated with name in the Xmlnode</returns>
        private static bool AttributeParseBool(XmlNode node, string name)
        {

            // Case-sensitive: only the literal "true" counts, so "True", "1" or a missing
            // attribute all give false.
            if (node.Attributes[name] == null || node.Attributes[name].Value != "true")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the Sources for Available Events from XmlNode
        /// </summary>
        /// <returns>List of Available Event Sources</returns>
        private static List<EventSource> AttributeParseEventSource(XmlNode node)
        {
            List<EventSource> availableSources = new List<EventSource>();
            string sourceName = "SourceName";
            string sourceType = "SourceType";
            // Attributes come in numbered pairs starting at 1, such as SourceName1 with
            // SourceType1. The loop stops at the first index where either half is missing, so with
            // pairs 1 and 3 present but 2 absent only the first source is returned.
            int count = 1;
            while (node.Attributes[sourceName + count] != null && node.Attributes[sourceType + count] != null)
            {
                availableSources.Add(new EventSource
                {
                    SourceName = Convert.ToString(node.Attributes[sourceName + count].Value),
                    SourceType = Convert.ToString(node.Attributes[sourceType + count].Value)
                });
                count++;
            }
            return availableSources;
        }

        /// <summary>
        /// Tries to parse a source XmlNode into a usable subscribed event.
        /// </summary>
        /// <param name="deviceNode">The event source node to parse.</param>
        /// <param name="availableEvents">the available events to pair the source with.</param>
        /// <param name="friendlyName">the friendly name of the event.</param>
        /// <param name="isMotion">whether or not this is a motion event.</param>
        /// <param name="headList">the available heads on device.</param>
        /// <param name="subscribedEventInfo">the successfully parsed event from the node.</param>
        private static bool TryParseSubscribedEvent(XmlNode deviceNode, IEnumerable<AvailableEventInfo> availableEvents, string friendlyName, bool isMotion, ObservableCollection<KeyValuePair<string, string>> headList, out SubscribedEventInfo subscribedEventInfo)
        {
            // Assigned before any early return, so the out value is never null, even when false is
            // returned.
            subscribedEventInfo = new SubscribedEventInfo();
            if (deviceNode.Attributes == null)
            {
                return false;
            }
            
            var availableEventTopic = AttributeParseValue(deviceNode, "Topic");
            // SingleOrDefault throws if two available events share this topic and gives null when
            // none does; a missing Topic attribute looks for an available event whose Topic is
            // also null.
            AvailableEventInfo matchingAvailableEvent = availableEvents.SingleOrDefault(x => x.Topic == availableEventTopic);
            if (matchingAvailableEvent == null)
            {
                ms_logger.Warning("Unable to find event topic: %s. Skipping subscribed event because event not available.", availableEventTopic);
                return false;
            }
            subscribedEventInfo.AvailableEvent = matchingAvailableEvent;
            subscribedEventInfo.FriendlyName = friendlyName;
            // Without a Source element the event is accepted with no source filter. Children are
            // read in document order, and the token-value item reads the SourceType that the
            // token-name item set, so the name must come first; CollectSubscribedXML writes them
            // in that order.
            XmlNode sourceTriggerNode = deviceNode.SelectSingleNode("Source");
            if (sourceTriggerNode != null)
            {
                string sourceType = string.Empty;
                foreach (XmlNode source in sourceTriggerNode.ChildNodes)
                {
                    if (AttributeParseValue(source, "Name") == "RegexEventSourceTokenName")
                    {
                        // Strips anchors and group parentheses from both ends, so "^(Input1)$"
                        // becomes "Input1" before it is looked up among the event's sources.
                        string sourceName = AttributeParseValue(source, "value").Trim(new[] { '^', '(', ')', '$' });
                        var availableSource = subscribedEventInfo.AvailableEvent.Source.SingleOrDefault(x => x.SourceName == sourceName);
                        // availableSource is the default EventSource when no available source has
                        // this name, and its null SourceType is caught by the check below.
                        sourceType = availableSource.SourceType;

                        if (sourceType == null)
                        {
                            ms_logger.Warning("Could not find Source in AvailableEventList: %s", sourceName);
                            return false;
                        }

                        subscribedEventInfo.Source = new EventSource()
                        {
                            SourceName = sourceName,
                            SourceType = sourceType
                        };
                        subscribedEventInfo.SourceFilter = true;
                    }
                    else if (AttributeParseValue(source, "Name") == "RegexEventSourceTokenValue")
                    {
                        // If no token-name item came before this one, SourceType is null and
                        // TrimRegex returns an empty string.
                        subscribedEventInfo.SourceValue = TrimRegex(subscribedEventInfo.Source?.SourceType, AttributeParseValue(source, "value"));
                        subscribedEventInfo.SourceFilter = true;
                    }
                    else
                    {
                        // Head selection applies only when the device has more than one head. The
                        // first head is the fallback and is replaced by the one whose Value equals
                        // the item's value: with heads valued "1" and "2", a value of "2" selects
                        // the second and "9" keeps the first.
                        if (AttributeParseValue(source, "Name") == "VideoSourceTokenTriggerValue" && headList.Count > 1)
                        {
                            subscribedEventInfo.IsMultihead = true;
                            subscribedEventInfo.SelectedHead = headList.First();
                            foreach (var head in headList)
                            {
                                if (head.Value == AttributeParseValue(source, "value"))
                                {
                                    subscribedEventInfo.SelectedHead = head;
                                    break;
                                }
                            }
                        }

                    }
                }
                
                // A source filter needs both a name and a type. A multihead event may carry only
                // the head trigger, so it is accepted without them.
                if (string.IsNullOrEmpty(subscribedEventInfo.Source?.SourceName) || string.IsNullOrEmpty(subscribedEventInfo.Source?.SourceType))
                {
                    if (!subscribedEventInfo.IsMultihead)
                    {
                        ms_logger.Warning("Unable to find source type because source name '%s' does not exist. Skipping subscribed event because property is missing.", subscribedEventInfo.Source?.SourceName ?? "");
                        return false;
                    }
                }
            }

            // Only a RegexEventDataEndTokenValue item carrying a value switches the data filter
            // on. CollectSubscribedXML writes that item only for filtered events, so this is how
            // the flag survives a round trip; if there are several such items, the last one
            // decides.
            subscribedEventInfo.DataFilter = false;
            XmlNode dataNode = deviceNode.SelectSingleNode("Data");
            if (dataNode != null)
            {
                foreach (XmlNode data in dataNode.ChildNodes)
                {
                    if (AttributeParseValue(data, "Name") == "RegexEventDataEndTokenValue")
                    {
                        subscribedEventInfo.DataFilter = AttributeParseValue(data, "value") != null;
                    }
                }
            }

            
            // A second pass is needed because the filter flag must be known before the data items
            // are read. dataNode is non-null here, because DataFilter can only become true inside
            // the block above.
            if (subscribedEventInfo.DataFilter)
            {
                string dataType = string.Empty;
                foreach (XmlNode data in dataNode.ChildNodes)
                {
                    if (AttributeParseValue(data, "Name") == "RegexEventDataTokenName")
                    {
                        string dataName = AttributeParseValue(data, "value").Trim(new[] { '^', '(', ')', '$' });
                        var availableData = subscribedEventInfo.AvailableEvent.Data.SingleOrDefault(x => x.DataName == dataName);
                        // As for sources, an unknown data name gives the default EventData, whose
                        // null DataType is logged below.
                        dataType = availableData.DataType;
                        if (dataType == null)
                        {
                            ms_logger.Warning("Could not find Data in AvailableEventList: %s", dataName);
                            return false;
                        }

                        subscribedEventInfo.Data = new EventData()
                        {
                            DataName = dataName,
                            DataType = dataType
                        };
                    }
                    else if (AttributeParseValue(data, "Name") == "RegexEventDataStartTokenValue")
                    {
                        // As with the source value, the start and end values depend on the
                        // token-name item having set Data earlier in the same pass; otherwise
                        // TrimRegex gets a null type and yields an empty string.
                        subscribedEventInfo.DataStartValue = TrimRegex(subscribedEventInfo.Data?.DataType, AttributeParseValue(data, "value"));
                    }
                    else if (AttributeParseValue(data, "Name") == "RegexEventDataEndTokenValue")
                    {
                        subscribedEventInfo.DataEndValue = TrimRegex(subscribedEventInfo.Data?.DataType, AttributeParseValue(data, "value"));
                    }
                }
                // When a data filter is on, a resolved data name and type are both required, or
                // the whole event is dropped.
                if (string.IsNullOrEmpty(subscribedEventInfo.Data?.DataName) || string.IsNullOrEmpty(subscribedEventInfo.Data?.DataType))
                {
                    ms_logger.Warning("Unable to find data type because data name '%s' does not exist. Skipping subscribed event because property is missing.", subscribedEventInfo.Data?.DataName ?? "");
                    return false;
                }

                // isMotion is recorded only for events with a data filter; the others keep
                // SubscribedEventInfo's default, so CollectSubscribedXML writes no IsMotionEvent
                // attribute for them.
                subscribedEventInfo.IsMotion = isMotion;
            }

            return true;
        }

        /// <summary>
        /// Collect the Subscribed Events with the user changes and convert to XML to be sent to server
        /// </summary>
        /// <returns>XML Data as string</returns>
        public static WriteResult CollectSubscribedXML(IEnumerable<SubscribedEventInfo> subscribedList)
        {
            // UTF8Encoding(false) omits the byte order mark, so the string decoded at the end does
            // not start with a BOM character.
            var settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false)
            };

            // The document is written as bytes into memory and decoded at the end. The writer is
            // flushed before ToArray because XmlWriter buffers its output.
            using (MemoryStream mss = new MemoryStream())
                using (XmlWriter xmlWriter = XmlWriter.Create(mss, settings))
                {
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Root");
                    foreach (SubscribedEventInfo info in subscribedList)
                    {
                        xmlWriter.WriteStartElement("RALVIBEXEvent");
                        xmlWriter.WriteAttributeString("Name", info.FriendlyName);
                        if (info.IsMotion)
                        {
                            xmlWriter.WriteAttributeString("IsMotionEvent", "true");
                        }

                        xmlWriter.WriteStartElement("DeviceEvent");
                        xmlWriter.WriteAttributeString("Name", info.AvailableEvent.Name);
                        // NamespaceName is always the fixed value ns_unknown, and the parser never
                        // reads it back.
                        xmlWriter.WriteAttributeString("NamespaceName", "ns_unknown");
                        xmlWriter.WriteAttributeString("Topic", info.AvailableEvent.Topic);

                        // A source filter is written only when the event has at least one
                        // available source.
                        bool writeEventSource = info.SourceFilter && info.AvailableEvent.Source.Any();
                        // The Source element is opened for either the source filter or the head
                        // trigger, and it is closed below under the same condition so that start
                        // and end stay paired.
                        if (writeEventSource || info.IsMultihead)
                        {
                            xmlWriter.WriteStartElement("Source");
                        }

                        if(writeEventSource)
                        {
                            xmlWriter.WriteStartElement("SimpleItemDescription");
                            xmlWriter.WriteAttributeString("Name", "RegexEventSourceTokenName");
                            // The name is anchored without parentheses; the trim on read removes
                            // either form.
                            var sourceName = "^" + info.Source?.SourceName + "$";
                            xmlWriter.WriteAttributeString("value", sourceName);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement("SimpleItemDescription");
                            xmlWriter.WriteAttributeString("Name", "RegexEventSourceTokenValue");
                            xmlWriter.WriteAttributeString("value", WrapRegex(info.Source?.SourceType, info.SourceValue));
                            xmlWriter.WriteEndElement();
                        }
                        
                        if (info.IsMultihead)
                        {
                            xmlWriter.WriteStartElement("SimpleItemDescription");
                            xmlWriter.WriteAttributeString("Name", "VideoSourceTokenTriggerValue");
                            xmlWriter.WriteAttributeString("value", info.SelectedHead.Value);
                            xmlWriter.WriteEndElement();
                        }

                        if(writeEventSource || info.IsMultihead)
                        {
                            xmlWriter.WriteEndElement();
                        }
                        
                        // Data is always written. Without a data filter, the name and start value
                        // are ".*" and match anything, and the end token is left out, so a later
                        // parse sees DataFilter as false.
                        xmlWriter.WriteStartElement("Data");

                        xmlWriter.WriteStartElement("SimpleItemDescription");
                        xmlWriter.WriteAttributeString("Name", "RegexEventDataTokenName");
                        string dataName = ".*";
                        if (info.DataFilter && info.AvailableEvent.Data.Any())
                        {
                            // A null Data yields "^$", which matches only an empty name.
                            dataName = "^" + (info.Data == null ? "" : info.Data?.DataName) + "$";
                        }
                        xmlWriter.WriteAttributeString("value", dataName);
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("SimpleItemDescription");
                        xmlWriter.WriteAttributeString("Name", "RegexEventDataStartTokenValue");
                        string dataValue = ".*";
                        if (info.DataFilter && info.AvailableEvent.Data.Any())
                        {
                            dataValue = WrapRegex((info.Data == null ? "" : (info.Data?.DataType)), info.DataStartValue);
                        }
                        xmlWriter.WriteAttributeString("value", dataValue);
                        xmlWriter.WriteEndElement();

                        if (info.DataFilter && info.AvailableEvent.Data.Any())
                        {
                            xmlWriter.WriteStartElement("SimpleItemDescription");
                            xmlWriter.WriteAttributeString("Name", "RegexEventDataEndTokenValue");
                            xmlWriter.WriteAttributeString("value", WrapRegex(((info.Data == null ? "" : (info.Data?.DataType))), info.DataEndValue));
                            xmlWriter.WriteEndElement();
                        }

                        // Closes Data, DeviceEvent and RALVIBEXEvent, in that order.
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Flush();
                    return new WriteResult(Encoding.UTF8.GetString(mss.ToArray()), new List<string>());
                }
        }

        /// <summary>
        /// Parse Available Event Data
        /// </summary>
        /// <returns>List of Available Event Data</returns>
        private static List<EventData> AttributeParseEventData(XmlNode node)
        {
            List<EventData> availableData = new List<EventData>();
            string dataName = "DataName";
            string dataType = "DataType";
            int count = 1;
            while (node.Attributes[dataName + count] != null && node.Attributes[dataType + count] != null)
            {
                availableData.Add(new EventData
                {
                    DataName = Convert.ToString(node.Attributes[dataName + count].Value),
                    DataType = Convert.ToString(node.Attributes[dataType + count].Value)
                });
                count++;
            }
            return availableData;
        }

        /// <summary>
        /// Trims the regex from the values for GUI
        /// </summary>
        /// <returns>trimmed values for GUI</returns>
        static string TrimRegex(string dataType, string regexValue)
        {
            // Returns an empty string when either input is missing, which is what the parser gets
            // when the matching name item has not been seen yet.
            if(string.IsNullOrEmpty(dataType) || string.IsNullOrEmpty(regexValue))
            {
                return string.Empty;
            }
            string replaceableValue = regexValue;
            // Trim removes these characters only at the ends: "^(a|b)$" becomes "a|b", and the
            // inner bar is kept.
            replaceableValue = replaceableValue.Trim(new[] { '^', '(', ')', '$' });
            // Type checks are case-sensitive substring tests. Boolean values get a capital first
            // letter for display, so "^true$" becomes "True"; WrapRegex lowercases it again.
            if (dataType.Contains("boolean"))
            {
                if (!string.IsNullOrEmpty(replaceableValue))
                {
                    replaceableValue = (replaceableValue.First().ToString().ToUpper() + replaceableValue.Substring(1));
                }
            }
            return replaceableValue;
        }

        /// <summary>
        /// Wrap regex for sending value to server
        /// </summary>
        /// <returns>Wrapped Reggex value</returns>
        static string WrapRegex(string dataType, string value)
        {
            string wrappedRegex = "";
            // A null type means no source or data was resolved; the warning is logged and the
            // caller writes an empty value attribute.
            if (dataType == null)
            {
                ms_logger.Warning("No available source or data for this event.");
                return wrappedRegex;
            }
            // Inverse of TrimRegex. Booleans are lowercased and anchored, and types containing
            // "int" also get a group, so "5" becomes "^(5)$"; anything else is only anchored.
            // "boolean" is tested first.
            if (dataType.Contains("boolean"))
            {
                wrappedRegex = "^" + value.ToLower() + "$";
            }
            else if (dataType.Contains("int"))
            {
                wrappedRegex = "^(" + value + ")$";
            }
            else
            {
                wrappedRegex = "^" + value + "$";
            }

            return wrappedRegex;
        }

        /// <summary>
        /// Logger
        /// </summary>
        static readonly Logger ms_logger = new Logger($"GuiClr.Setup.{nameof(ArbitraryEventsParser)}");
    }
}
