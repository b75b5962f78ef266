/*
 * Draws a stack of rectangle outlines in one colour, one outline per PenDetails entry. On the
 * first Draw, each entry without a Pen gets a frozen pen. That pen uses Color with its alpha
 * scaled by the entry's Alpha, and its width is the entry's Thickness. After each rectangle is
 * drawn, the bounds shrink or grow by that pen's Thickness, depending on InsetMode.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;

namespace GuiClr.Primitives {
    /// <summary>
    /// Alpha scales the MultiPen colour's alpha channel. Thickness is both the pen width and the
    /// step by which the bounds move after drawing.
    /// </summary>
    public class PenDetails {

        #region properties
        public double Alpha { get; set; }

        public double Thickness { get; set; }

        public Pen Pen { get; set; }
        #endregion

        #region construction and destruction
        public PenDetails() {
            Alpha = 1.0;
            Thickness = 1.0;
        }
        #endregion
    }

    [ContentProperty("Pens")]
    public class MultiPen : Freezable {

        #region members

        private List<PenDetails> m_pens = new List<PenDetails>();
        private Color m_colour = Colors.Transparent;
        private MultiPenInsetMode m_insetMode;
        /// <summary>
        /// Once this flag is set, Initialize_ returns at once, so later changes to Color, Alpha or
        /// Thickness do not rebuild pens that already exist.
        /// </summary>
        private bool m_bInitialized = false;

        #endregion

        #region properties

        /// <summary>
        /// XAML fills this list as the content property. Entries are drawn in list order, so the
        /// first one draws the outermost rectangle when insetting.
        /// </summary>
        public List<PenDetails> Pens {
            get { return m_pens; }
        }

        public Color Color {
            get { return m_colour; }
            set { m_colour = value; }
        }

        public MultiPenInsetMode InsetMode {
            get { return m_insetMode; }
            set { m_insetMode = value; }
        }

        #endregion

        #region methods

        public void Draw(DrawingContext context, Rect bounds) {
            Initialize_();
            foreach (PenDetails details in m_pens) {
                // Drawing stops once the bounds collapse. For example, bounds 10 wide with pens of
                // thickness 6 become empty after the first inflate by -6, because the width would
                // be -2.
                if (bounds.IsEmpty) {
                    return;
                }
                context.DrawRectangle(null, details.Pen, bounds);
                switch (m_insetMode) {
                    case MultiPenInsetMode.inset:
                        // Example: bounds 0,0,100,50 with thickness 2 become 2,2,96,46 for the
                        // next pen.
                        bounds.Inflate(-details.Thickness, -details.Thickness);
                        break;
                    case MultiPenInsetMode.outset:
                        bounds.Inflate(details.Thickness, details.Thickness);
                        break;
                }
            }
        }

        private void Initialize_() {
            if (m_bInitialized) {
                return;
            }
            foreach (PenDetails details in m_pens) {
                if (details.Pen == null) {
                    // The cast truncates, so Alpha 0.5 with an opaque colour gives alpha 127.
                    details.Pen = new Pen(new SolidColorBrush(Color.FromArgb((Byte)((details.Alpha) * m_colour.A), m_colour.R, m_colour.G, m_colour.B)), details.Thickness);
                    details.Pen.Freeze();
                }
            }
            m_bInitialized = true;
        }

        #endregion
        /// <summary>
        /// Freezable needs this override to create new instances when copying. The new instance
        /// starts with an empty Pens list, because Pens is a plain field and not a dependency
        /// property.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new MultiPen();
        }
    }
}
