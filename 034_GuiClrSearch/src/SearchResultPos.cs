/*
 * Pos search result tied to a server and a text source rather than a device, carrying a
 * transaction and a matched line index.
 */
using System;

namespace GuiClr.Search
{
    public class SearchResultPos : SearchResult
    {
        /// <summary>
        /// The base gets a null device, so ServerId is overridden to return the server passed here
        /// instead.
        /// </summary>
        public SearchResultPos(App.ServerGid serverGid, App.TextSourceGid textSourceId, string textSourceName,
            DateTime startTime, DateTime endTime, App.Transaction transaction, int lineMatchIdx) 
            : base(null, startTime, endTime)
        {
            ServerId = serverGid;
            TextSourceId = textSourceId;
            Name = textSourceName;
            Transaction = transaction;
            LineMatchIds = lineMatchIdx;
        }

        public override SearchResultType Type { get { return SearchResultType.Pos; } }

        public override App.ServerGid ServerId { get; }

        public virtual string Name { get; }
        public virtual App.Transaction Transaction { get; }
        public virtual App.TextSourceGid TextSourceId { get; }
        public virtual int LineMatchIds { get; }

    }
}
