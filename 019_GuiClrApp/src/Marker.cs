/*
 * Holds timeline marker data: a Marker struct placing an id on a device at a time with a colour
 * and size, a Markers wrapper over a sequence of them, and a timeline highlight carrying a teach
 * marker gid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.App
{
    /// <summary>
    /// Being a struct with settable properties, a Marker read from a sequence is a copy, so
    /// assigning to it leaves the stored element unchanged.
    /// </summary>
    public struct Marker
    {
        public int Id { get; set; }
        public DeviceGid Device { get; set; }
        public DateTime Time { get; set; }
        public Color Colour { get; set; }
        public Size Size { get; set; }
    }
    public class Markers
    {
        IEnumerable<Marker> m_markers;

        public Markers(IEnumerable<Marker> markers)
        {
            // The sequence reference is kept as given and Items returns it unchanged, so a lazy
            // query is evaluated again on each enumeration.
            m_markers = markers;
        }

        public IEnumerable<Marker> Items
        {
            get
            {
                return m_markers;
            }
        }

    }
    public class TimelineHilightTeachMarker : ITimelineHilight
    {
        TeachMarkerGid m_marker;
        public TimelineHilightTeachMarker(TeachMarkerGid marker)
        {
            m_marker = marker;
        }

        public TeachMarkerGid TeachMarker
        {
            get
            {
                return m_marker;
            }
        }
    }
}
