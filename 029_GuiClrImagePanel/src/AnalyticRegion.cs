using System.Collections.Generic;
using System.Windows;

namespace GuiClr.ImagePanel
{
    public abstract class AnalyticRegion
    {
        public AnalyticRegion()
        {
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// Armed defaults to true and Polygon to empty so a new region is usable without further setup.
    /// </summary>
    public class AnalyticMotionRegion : AnalyticRegion
    {
        public AnalyticMotionRegion()
        {
            this.Polygon = new List<Point>();
            this.Armed = true;
        }

        public List<Point> Polygon { get; set; }

        public bool? Armed { get; set; }

        public float Sensitivity { get; set; }
    }
    
    /// <summary>
    /// A tripwire between two points; a one-way beam counts crossings in one direction only.
    /// </summary>
    public class AnalyticBeam : AnalyticRegion
    {
        public bool IsBidirectional { get; set; }

        public Point Point1 { get; set; }

        public Point Point2 { get; set; }
    }

    /// <summary>
    /// A region of interest drawn as a polygon (as opposed to a beam or a motion region).
    /// </summary>
    public interface IAnalyticRoi
    {
    }

    public class AnalyticROI : AnalyticRegion, IAnalyticRoi
    {
        public AnalyticROI()
        {
            this.Polygon = new List<Point>();
            this.Rods = new List<List<Point>>();
        }

        /// <summary>
        /// Always false for this type.
        /// </summary>
        public bool IsOOI 
        { 
            get 
            { 
                return false;
            } 
        }

        public int RoiType { get; set; }

        public List<Point> Polygon { get; set; }

        public List<List<Point>> Rods { get; set; }

        public bool DirectionOfTravelEnabled { get; set; }

        public int DirectionOfTravelAngle { get; set; }

        public int IsCameraFullFieldOfView { get; set; }
    }
}
