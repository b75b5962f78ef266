/*
 * A map marker for one appearance-search hit that carries a start and end time and tracks
 * selection and mouse-over state. Changing either flag updates its backing field through SetValue_
 * and then raises the matching event. The Colour getter works out the displayed colour from the
 * two flags.
 */
using System;
using System.Windows.Media;
using EagleClr;

namespace GuiClr.App {
    public class AppearanceSearchResultMarker : ImageMarker, IInteractiveMarker, ITimeRangeMarker {
        public event MarkerBoolHandler IsSelectedChanged;
        public event MarkerBoolHandler IsMouseOverChanged;
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }

        /// <summary>
        /// The early return makes IsSelectedChanged fire only on a real change, so setting true
        /// twice raises it once.
        /// </summary>
        public bool IsSelected {
            get { return m_isSelected; }
            set {
                if (m_isSelected == value) return;
                SetValue_(ref m_isSelected, value, () => IsSelected);
                if (IsSelectedChanged != null) {
                    IsSelectedChanged(this, value);
                }
            }
        }

        public bool IsMouseOver {
            get { return m_bIsMouseOver; }
            set {
                if (m_bIsMouseOver == value) return;
                SetValue_(ref m_bIsMouseOver, value, () => IsMouseOver);
                if (IsMouseOverChanged != null) {
                    IsMouseOverChanged(this, value);
                }
            }
        }

        public Color SelectedColour {
            // The expression names Colour, not this property, because this setter has no getter
            // and its value is only seen through Colour.
            set { SetValue_(ref m_selectedColour, value, () => Colour); }
        }

        public Color MouseOverColour {
            set { SetValue_(ref m_mouseOverColour, value, () => Colour); }
        }

        /// <summary>
        /// Selection outranks mouse-over. Selected and hovered gives m_selectedColour (Blue by
        /// default), hovered only gives DeepSkyBlue, and neither gives the base colour. The setter
        /// writes only that base colour, straight into m_colour.
        /// </summary>
        public override Color Colour {
            get {
                if (!IsSelected) {
                    if (!IsMouseOver) {
                        return m_colour;
                    } else {
                        return m_mouseOverColour;
                    }
                }

                return m_selectedColour;
            }
            set { m_colour = value; }
        }

        private bool m_isSelected;
        private bool m_bIsMouseOver;
        private System.Windows.Media.Color m_selectedColour = Colors.Blue;
        private System.Windows.Media.Color m_mouseOverColour = Colors.DeepSkyBlue;
        private System.Windows.Media.Color m_colour;
    }
}
