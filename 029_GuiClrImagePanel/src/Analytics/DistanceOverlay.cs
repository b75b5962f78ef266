/*
 * Builds the lines drawn between pairs of detected objects, each paired with the real-world
 * distance between the two objects. UpdateLines_ rebuilds the whole map whenever the object ids,
 * the explicit id pairs, the metadata or the view size change. Lines run between the bottom-center
 * points of the boxes in view coordinates, while distances come from the boxes' world coordinates
 * in meters. Only boxes that carry a world coordinate take part.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows;
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Geometry;
using GuiClr.Utils;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Pairs a line in view coordinates with the world distance it stands for.
    /// </summary>
    public struct LineDistancePair
    {
        public LineDistancePair(Line line, Length distance)
        {
            Line = line;
            Distance = distance;
        }
        
        public Line Line { get; }
        public Length Distance { get;}
    }
    
    public class DistanceOverlay : MetadataOverlay, IDistanceOverlay
    {
        /// <summary>
        /// Keyed by id pair in the order the pair was built; UpdateLines_ replaces the whole map
        /// rather than editing it.
        /// </summary>
        private Dictionary<ObjectIdPair, LineDistancePair> m_lines = new Dictionary<ObjectIdPair, LineDistancePair>();

        public Dictionary<ObjectIdPair, LineDistancePair> Lines
        {
            get => m_lines;
            private set => SetValue_(ref m_lines, value, nameof(Lines));
        }

        private ISet<uint> m_objectIds;

        private ISet<ObjectIdPair> m_objectIdPairs;

        
        /// <summary>
        /// Assigning either set triggers a full rebuild, and a null set counts as empty.
        /// </summary>
        public ISet<uint> ObjectIds
        {
            get => m_objectIds;

            set
            {
                m_objectIds = value;
                UpdateLines_();
            }
        }

        public ISet<ObjectIdPair> ObjectIdPairs
        {
            get => m_objectIdPairs;

            set
            {
                m_objectIdPairs = value;
                UpdateLines_();
            }
        }
        
        private IClientSettingsManager m_clientSettingsManager;
        
        public DistanceOverlay(IImagePanel imagePanel, IClientSettingsManager clientSettingsManager) : base(imagePanel)
        {
            m_clientSettingsManager = clientSettingsManager;
        }

        public bool IsDebugOverlayEnabled =>
            m_clientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.DebugOverlay);

        /// <summary>
        /// Each box's quad is clipped to the analytics bounds, mapped into view coordinates and
        /// reduced to its bounding rectangle; the line joins the bottom-center points, so left 100,
        /// right 200, bottom 300 gives (150, 300).
        /// </summary>
        private Line GetLine_(ClassifiedObjectBoundingBoxInfo boxInfoA, ClassifiedObjectBoundingBoxInfo boxInfoB)
        {
            var boxA = boxInfoA.Quad.Clip(m_metadata.AnalyticsBounds).Transform(m_transform).ToBoundingRect();
            var boxB = boxInfoB.Quad.Clip(m_metadata.AnalyticsBounds).Transform(m_transform).ToBoundingRect();
            
            var pointA = new Point(0.5 * (boxA.Left + boxA.Right), boxA.Bottom);
            var pointB = new Point(0.5 * (boxB.Left + boxB.Right), boxB.Bottom);
            
            return new Line(pointA, pointB);
        }

        private void UpdateLines_()
        {
            Dictionary<ObjectIdPair, LineDistancePair> lines = new Dictionary<ObjectIdPair, LineDistancePair>();

            // With the debug overlay on, each listed id is joined to every other box that has a
            // world coordinate; when both ids of two boxes are listed, a line is written in each
            // order.
            if (IsDebugOverlayEnabled)
            {
                foreach (var objectId in ObjectIds ?? Enumerable.Empty<uint>())
                {
                    // Only the first box with the id and a world coordinate is used; an id with no
                    // such box is skipped.
                    var box = m_metadata?.DetectionBoxes.FirstOrDefault(candidate => candidate.ObjectId == objectId && candidate.WorldCoordinate != null);
                    if (box != null)
                    {
                        var otherBoxes = m_metadata?.DetectionBoxes.Where(candidate => candidate.ObjectId != objectId && candidate.WorldCoordinate != null);
                        
                        foreach (var otherBox in otherBoxes)
                        {
                            var line = GetLine_(box, otherBox);
                            // Straight-line distance between the two world points, read as meters;
                            // for example, (0,0,0) and (3,4,0) give 5 m.
                            var distance =
                                Length.FromMeters(Vector3.Distance(box.WorldCoordinate.Value, otherBox.WorldCoordinate.Value));

                            lines[new ObjectIdPair(box.ObjectId, otherBox.ObjectId)] =
                                new LineDistancePair(line, distance);
                        }
                    }
                }
            }

            // Explicit pairs are added after the debug lines, so a pair with the same key
            // overwrites the debug entry.
            foreach (var objectIdPair in this.ObjectIdPairs ?? Enumerable.Empty<ObjectIdPair>())
            {
                var boxA = m_metadata?.DetectionBoxes.FirstOrDefault(box =>  box.ObjectId == objectIdPair.First && box.WorldCoordinate != null);
                var boxB = m_metadata?.DetectionBoxes.FirstOrDefault(box =>  box.ObjectId == objectIdPair.Second && box.WorldCoordinate != null);

                // A pair is dropped when either id has no box with a world coordinate.
                if (boxA != null && boxB != null)
                {
                    var line = GetLine_(boxA, boxB);
                    var distance = Length.FromMeters(Vector3.Distance(boxA.WorldCoordinate.Value, boxB.WorldCoordinate.Value));
					
                    lines[new ObjectIdPair(boxA.ObjectId, boxB.ObjectId)] = new LineDistancePair(line, distance);
                }
            }

            // When both the old and the new maps are empty, the assignment is skipped, so no
            // change is raised for a result that draws nothing new.
            if (!Lines.Any() && !lines.Any())
            {
                return;
            }

            Lines = lines;
        }
        
        protected override void OnMetadataChanged_(IMetadata newMetadata)
        {
            base.OnMetadataChanged_(newMetadata);
            // Runs after the base so that the new metadata and transform are already in place.
            UpdateLines_();
        }

        public override Size ViewSize
        {
            get => m_viewSize;
            set
            {
                base.ViewSize = value;
                UpdateLines_();
            }
        }
    }
}
