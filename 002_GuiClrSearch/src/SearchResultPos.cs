using System;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for a point of sale event.
    /// </summary>
    public class SearchResultPos : SearchResult
    {
        private App.ServerGid m_serverGid;
        // Text source Id.
        private App.TextSourceGid m_pTextSourceId;
        // Transaction record.
        private App.Transaction m_pTransaction;
        // Index of the line that was matched.
        private int m_lineMatchIndex;
        private string m_name;

        /// <summary>
        /// Create a search result with the given information.
        /// </summary>
        /// <param name="serverGid">Server that the POS event occured on.</param>
        /// <param name="pTextSourceId">Id of the POS device that the event occured on.</param>
        /// <param name="textSourceName">Name of the POS device that the event occured on.</param>
        /// <param name="startTime">Start time of the POS event.</param>
        /// <param name="endTime">End time of the POS event.</param>
        /// <param name="pTransaction">POS transaction that triggered the event.</param>
        /// <param name="lineMatchIdx">Index of line within the POS transaction that caused the event.</param>
        public SearchResultPos(App.ServerGid serverGid, App.TextSourceGid pTextSourceId, string textSourceName, DateTime startTime, DateTime endTime, App.Transaction pTransaction, int lineMatchIdx)
            : base(null, startTime, endTime)
        {
            m_serverGid = serverGid;
            m_pTextSourceId = pTextSourceId;
            m_pTransaction = pTransaction;
            // Stored unchecked; no range check against the transaction's lines is made here.
            m_lineMatchIndex = lineMatchIdx;
            m_name = textSourceName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // The try block is empty, so disposal only forwards to the base class.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public override SearchResultType Type => SearchResultType.pos;

        public string Name => m_name;

        public App.Transaction Transaction => m_pTransaction;

        /// <summary>
        /// Needed because the base ServerId would dereference the null device.
        /// </summary>
        public override App.ServerGid ServerId => m_serverGid;

        /// <summary>
        /// Return id of the POS device that the event occured on.
        /// </summary>
        public App.TextSourceGid TextSourceId => m_pTextSourceId;

        /// <summary>
        /// Return index of the line that triggered the event.
        /// </summary>
        public int LineMatchIds => m_lineMatchIndex;
    }
}
