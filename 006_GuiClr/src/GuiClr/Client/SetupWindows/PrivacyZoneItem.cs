/*
 * Data types behind the privacy-zones list. PtzLocation stores a pan, tilt and zoom triple with a
 * validity flag. PrivacyZoneItem is a list row that carries a zone index, the zone's region within
 * the image, and that PTZ location.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;

using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.SetupWindows;
using GuiClr.Client.Forms;
using GuiClr.ImagePanel;

using NativeHandles;


namespace GuiClr
{
namespace Client
{
namespace SetupWindows
{
    struct PtzLocation
    {
        public Boolean IsValid { get { return m_bValid; } }
        public float Pan { get { return m_p; } }
        public float Tilt { get { return m_t; } }
        public float Zoom { get { return m_z; } }

        Boolean m_bValid;
        float m_p, m_t, m_z;

        /// <summary>
        /// Only this constructor marks a location as valid. A default PtzLocation has IsValid false
        /// and all three values at zero.
        /// </summary>
        public PtzLocation(float p, float t, float z)
        {
            m_bValid = true;
            m_p = p;
            m_t = t;
            m_z = z;
        }
    };

    /// <summary>
    /// An item for the privacy-zones listview
    /// </summary>
    class PrivacyZoneItem : ListViewTextItem
    {
        public PrivacyZoneItem()
        {
            // -1 marks a zone that has not yet been given an index. The row text is set only when
            // Index is assigned.
            m_index = -1;
        }

        /// <summary>
        /// The zone index.
        /// </summary>
        public int Index
        {
            get { return m_index; }
            // Setting the index also sets the displayed text, one-based: index 0 shows "1" and
            // index 4 shows "5".
            set { m_index = value; Text = (value + 1).ToString(); }
        }

        /// <summary>
        /// Region of interest within the image.
        /// </summary>
        public Rectangle ImageRoi
        {
            get { return m_imageRoi; }
            set { m_imageRoi = value; }
        }

        /// <summary>
        /// The PTZ vector for this zone.
        /// </summary>
        public PtzLocation PtzLocation
        {
            get { return m_ptzLocation; }
            set { m_ptzLocation = value; }
        }

        // Members

        Rectangle m_imageRoi;
        PtzLocation m_ptzLocation;
        int m_index;
    };
}
}
}
