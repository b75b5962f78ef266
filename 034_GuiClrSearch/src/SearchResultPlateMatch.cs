/*
 * Plate watch-list match result holding the plate as detected, the watch-list candidate it
 * matched, a confidence, the watch list's id and name, and the plate's region.
 */
using System;
using System.Windows;

namespace GuiClr.Search
{
    public class SearchResultPlateMatch : SearchResult
    {
        public SearchResultPlateMatch(App.DeviceGid device, DateTime startTime, DateTime endTime, string detectedPlate, string candidatePlate,
                                        float confidence, App.LprWatchListGid watchlistGid, string watchlistName, Rect plateRoi)
            : base(device, startTime, endTime)
        {
            DetectedPlate = detectedPlate;
            CandidatePlate = candidatePlate;
            Confidence = confidence;
            WatchlistGid = watchlistGid;
            WatchlistName = watchlistName;
            // PlateRoi is a System.Windows.Rect struct, so the constructor stores a copy of the
            // caller's rectangle.
            PlateRoi = plateRoi;
        }

        public override SearchResultType Type { get { return SearchResultType.PlateMatch; } }

        public virtual string DetectedPlate { get; }
        public virtual string CandidatePlate { get; }
        public virtual float Confidence { get; }
        public virtual App.LprWatchListGid WatchlistGid { get; }
        public virtual string WatchlistName { get; }
        public virtual Rect PlateRoi { get; }

    }
}
