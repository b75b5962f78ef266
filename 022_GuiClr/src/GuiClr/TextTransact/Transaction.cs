using System.Collections.Generic;

namespace GuiClr.TextTransact
{
    /// <summary>
    /// Sizes a block of text lines for vertical stacking; Y is set by the caller, and Height, Width
    /// and LineY follow from the line count and the padding constants.
    /// </summary>
    public class Transaction
    {

        readonly private List<TransactionLine> m_lines;
        
        /// <summary>
        /// The start time.
        /// </summary>
        private System.DateTime m_startTime;
        /// <summary>
        /// The end time.
        /// </summary>
        private System.DateTime m_endTime;
        /// <summary>
        /// The local time.
        /// </summary>
        private System.DateTime m_localTime;
        /// <summary>
        /// The id.
        /// </summary>
        private long m_id;
        /// <summary>
        /// The Y.
        /// </summary>
        private int m_y;
        /// <summary>
        /// The width.
        /// </summary>
        private int m_width;
        /// <summary>
        /// The index of the line.
        /// </summary>
        private long m_lineIndex;

        public void Update(Transaction pOtherTransaction)
        {
            m_lines.Clear();
            // The line objects are shared with the other transaction, not copied; m_y and
            // m_lineIndex are left unchanged.
            m_lines.AddRange(pOtherTransaction.m_lines);
            this.m_startTime = pOtherTransaction.m_startTime;
            this.m_endTime = pOtherTransaction.m_endTime;
            this.m_localTime = pOtherTransaction.m_localTime;
            this.m_id = pOtherTransaction.m_id;
            // Width padding is applied only in the Width getter, so the stored width is copied
            // as is.
            this.m_width = pOtherTransaction.m_width;
        }

        /// <summary>
        /// Gets the lines.
        /// </summary>
        /// <value>The lines.</value>
        public List<TransactionLine> Lines
        {
            get
            {
                return m_lines;
            }
        }
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public long Id
        {
            get
            {
                return m_id;
            }
        }
        /// <summary>
        /// Gets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public System.DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
        }
        /// <summary>
        /// Gets the end time.
        /// </summary>
        /// <value>The end time.</value>
        public System.DateTime EndTime
        {
            get
            {
                return m_endTime;
            }
        }
        /// <summary>
        /// Gets the local time.
        /// </summary>
        /// <value>The local time.</value>
        public System.DateTime LocalTime
        {
            get
            {
                return m_localTime;
            }
        }
        /// <summary>
        /// Gets or sets the Y.
        /// </summary>
        /// <value>The Y.</value>
        public int Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        /// <summary>
        /// Gets the height.
        /// </summary>
        /// <value>The height.</value>
        public int Height
        {
            get
            {
                // Height is lines × hoo plus hqc top and bottom, plus hov and how; for example 3
                // lines with hoo=14, hqc=2, hov=3 and how=4 gives 42 + 4 + 7 = 53.
                return m_lines.Count * global::Module1.hoo + global::Module1.hqc * 2 + global::Module1.hov + global::Module1.how;
            }
        }
        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <value>The width.</value>
        public int Width
        {
            get
            {
                return m_width + global::Module1.hqc * 2;
            }
        }
        /// <summary>
        /// Gets the Y position of a line.
        /// </summary>
        /// <param name="lineIndex">Index of the line.</param>
        /// <returns></returns>
        public int LineY(int lineIndex)
        {
            // Line tops start at Y + hqc + how and advance by hoo; with Y=100, hoo=14, hqc=2 and
            // how=4, line 2 sits at 134.
            return m_y + global::Module1.hoo * lineIndex + global::Module1.hqc + global::Module1.how;
        }

    }

}
