/*
 * A 16x16 busy indicator that paints with brushes of the fore colour at eight fading alpha levels.
 * All instances share one static timer and one static colour index. Each 100 ms tick steps the
 * index back, wrapping from 0 to 7, and raises the static Redraw_ event. Every enabled spinner
 * subscribes to that event and invalidates itself. SetEnabled_ counts enabled spinners so the
 * timer runs only while at least one is enabled. Disposal disables the spinner, which unsubscribes
 * it and lowers the count, and then releases its brushes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GuiClr.Base.Controls
{
    public class Spinner : Control
    {
        public Spinner()
        {
            // The flag starts false so that SetEnabled_(true) in Construct_ sees a change and
            // registers this spinner with the shared timer.
            m_bEnabled = false;
            bool bConstructed = false;
            try
            {
                Construct_();
                bConstructed = true;
            } finally
            {
                // If construction failed, the control is disposed before the exception leaves the
                // constructor.
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public event PaintEventHandler PaintBackground;

        //-----------------------------------------

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            CreateColours_();
        }

        /// <summary>
        /// The shared index counts down 0, 7, 6, … 1, 0, so the colour pattern rotates one step per
        /// tick for every spinner at once.
        /// </summary>
        protected static void OnTick_(object sender,EventArgs e)
        {
            const int ms_numColours = 8;
            --s_currentIdx;
            if (s_currentIdx < 0)
            {
                s_currentIdx = ms_numColours - 1;
            }
            // The delegate is copied to a local, so the null check and the call use the same
            // subscriber list; the sender is null because the tick is not tied to any one spinner.
            EventHandler redraw = Redraw_;
            if (redraw != null)
            {
                redraw(null,new EventArgs());
            }
        }

        protected void OnRedraw_(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// A disabled control leaves the shared redraw list, and the timer stops when no spinner is
        /// left enabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetEnabled_(Enabled);
            Invalidate();
        }

        //-----------------------------------------

        static Spinner()
        {
            s_currentIdx = 0;
            // The timer is created stopped; SetEnabled_ starts it when the first spinner is
            // enabled.
            s_pTimer = new Timer();
            s_pTimer.Interval = 100;// 1/10th second
            s_pTimer.Tick += OnTick_;
        }

        //-----------------------------------------

        private void Construct_()
        {
            SetStyle(ControlStyles.UserPaint,true);
            SetStyle(ControlStyles.AllPaintingInWmPaint,true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
            ClientSize = new Size(16,16);
            m_pBrushes = new Brush[8];//	must match ms_numColours
            // This call needs the brush array allocated on the line above.
            CreateColours_();
            SetEnabled_(true);
        }

        private void Destruct_()
        {
            SetEnabled_(false);
            if (m_pBrushes != null)
            {
                foreach (var brush in m_pBrushes){
                  if (brush != null)
                  {
                      brush.Dispose();
                  }
                }
                m_pBrushes = null;
            }
        }

        /// <summary>
        /// Draws a plus-shaped 4x4 dot as a 2x4 vertical bar at x+1 overlapping a 4x2 horizontal
        /// bar at y+1, leaving the corners empty. It takes the brush at *colourIdx mod 8 and then
        /// advances the caller's index, so each call uses the next colour. For example, an index of
        /// 10 uses brush 2 and leaves 11. A disabled spinner uses ControlDark instead.
        /// </summary>
        private unsafe void DrawDot_(Graphics pGraphics, int x, int y, int* colourIdx)
        {
            const int ms_numColours = 8;
            Brush brush;
            if (m_bEnabled)
            {
                brush = m_pBrushes[*colourIdx % ms_numColours];
            }
            else
            {
                brush = SystemBrushes.ControlDark;
            }
            pGraphics.FillRectangle(brush, x + 1, y, 2, 4);
            pGraphics.FillRectangle(brush, x, y + 1, 4, 2);
            *colourIdx += 1;
        }

        private void CreateColours_()
        {
            const int ms_numColours = 8;
            // Any previous brushes are released before the array slots are overwritten.
            foreach (var brush in m_pBrushes)
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
            //	start at a non-zero alpha value of 190;
            //
            Color colour = ForeColor;
            // Alpha falls by 20 per slot from the top: slot 7 gets 190, slot 6 gets 170, and so on
            // down to 50 for slot 0.
            int alpha = 190;
            for (int i = ms_numColours - 1; i >= 0; --i)
            {
                Color backColour = Color.FromArgb(alpha,colour.R,colour.G,colour.B);
                m_pBrushes[i] = new SolidBrush(backColour);
                alpha -= 20;
            }
        }

        private void SetEnabled_(bool bEnabled)
        {
            // An unchanged state is ignored, which keeps the subscription and the spinner count
            // balanced.
            if (bEnabled != m_bEnabled)
            {
                if (bEnabled)
                {
                    Redraw_ += OnRedraw_;
                    ++s_numSpinners;
                    // The timer starts on the 0→1 transition and stops on the 1→0 transition
                    // below.
                    if (s_numSpinners == 1)
                    {
                        s_pTimer.Enabled = true;
                    }
                }
                else
                {
                    Redraw_ -= OnRedraw_;
                    --s_numSpinners;
                    if (s_numSpinners == 0)
                    {
                        s_pTimer.Enabled = false;
                    }
                }
                m_bEnabled = bEnabled;
            }
        }

        //-----------------------------------------

        private static event EventHandler Redraw_;

        //-----------------------------------------

        private bool m_bEnabled;
        private Brush[] m_pBrushes;
        private static int s_currentIdx;
        private static Timer s_pTimer;
        /// <summary>
        /// This is the number of currently enabled spinners and decides whether the shared timer
        /// runs.
        /// </summary>
        private static int s_numSpinners;
    };
}
