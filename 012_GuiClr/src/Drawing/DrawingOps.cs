/*
 * Extension methods that recolor the fill brushes of a WPF DrawingGroup tree and fit the drawing
 * to a requested size. ColorizeVectorDrawing picks which group to walk and hands it to
 * TraverseSvgTreeAndReplaceColor_. That method recurses through nested DrawingGroups and gives
 * each matching GeometryDrawing a new frozen SolidColorBrush that keeps the old brush's opacity.
 * ReplaceVectorColors does the same walk but looks up each color in a map. ms_logger is shared by
 * all methods and is set by the first call that finds it null, so a logger passed to a later call
 * is ignored.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using EagleClr;

namespace GuiClr.Drawing
{
    public static class DrawingOps
    {
        /// <summary>
        /// This function will colorize an entire drawing that has been derived
        /// from an SVG image, replacing the black fills.  The opacity of each
        /// replaced brush is retained.
        /// </summary>
        /// <param name="dg">The drawing that will be operated upon.</param>
        /// <param name="fillColor">The fill for the replaced geometries in dg.</param>
        public static void ColorizeVectorDrawing(
            this DrawingGroup dg,
            Color fillColor)
        {
            // This overload recolors only brushes whose color equals k_defaultColor (black);
            // passing a null colorToReplace to the longer overload recolors every brush instead.
            ColorizeVectorDrawing(
                dg,
                fillColor,
                k_defaultColor,
                null);
        }

        //---------------------------------------------------------------------
        public static void ColorizeVectorDrawing(
            this DrawingGroup dg,
            Color fillColor,
            Color? colorToReplace = null,
            Logger logger = null)
        {
            if (ms_logger == null)
                ms_logger = logger ?? new Logger("GuiClr.Drawing.DrawingOps");

            if (dg == null)
            {
                ms_logger.Warning("Vector drawing is null");
                return;
            }

            DrawingGroup geomGroup = null;
            try
            {
                // When the first child is itself a DrawingGroup, only that child's subtree is
                // walked, so any later children of dg are not visited.
                geomGroup = dg.Children.FirstOrDefault() as DrawingGroup;
                if (geomGroup == null)
                {
                    // A GeometryDrawing as first child means dg holds the shapes directly, so dg
                    // itself is walked and all of its children are visited; an empty Children
                    // collection gives null here and ends in the warning.
                    if (dg.Children.FirstOrDefault() is GeometryDrawing)
                        geomGroup = dg;
                    else
                    {
                        ms_logger.Warning("Vector drawing has no children; cannot derive color values");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message, and the drawing is
                // left unchanged.
                ms_logger.Warning("Could not extract geometry from vector drawing: " + ex.StackTrace);
                return;
            }

            TraverseSvgTreeAndReplaceColor_(
                geomGroup,
                fillColor,
                colorToReplace);
        }

        //-------------------------------------------------------------------------
        public static void ScaleVectorDrawing(
            this DrawingGroup dg,
            float desiredWidth,
            float desiredHeight,
            Logger logger = null)
        {
            if (ms_logger == null)
                ms_logger = logger ?? new Logger("GuiClr.Drawing.DrawingOps");

            if (dg == null)
            {
                ms_logger.Warning("Vector drawing is null");
                return;
            }

            // Bounds under 0.01 in either direction would make the scale factors huge or infinite,
            // so such drawings are left as they are.
            if (Math.Abs(dg.Bounds.Width) < k_zeroEpsilon || Math.Abs(dg.Bounds.Height) < k_zeroEpsilon)
            {
                ms_logger.Warning("Vector drawing cannot have zero width or height");
                return;
            }

            // A frozen DrawingGroup is read-only, and assigning Transform to it would throw, so
            // the method stops here.
            if (dg.IsFrozen)
            {
                ms_logger.Info("Vector drawing is frozen");
                return;
            }

            // Clearing the transform first means Bounds is measured without any earlier scale, so
            // repeated calls replace the fit instead of compounding it.
            dg.Transform = null;
            dg.Transform = Transform.Identity;

            Rect origBounds = dg.Bounds;
            double scaleX = desiredWidth / origBounds.Width;
            double scaleY = desiredHeight / origBounds.Height;

            var mat = new Matrix();
            // Translate then Scale appends, so content first moves so that its top-left corner is
            // at the origin and is then scaled; e.g. bounds (10,20) size 50x25 with a 100x100
            // target give scales 2 and 4, mapping (10,20) to (0,0) and (60,45) to (100,100).
            mat.Translate(-origBounds.X, -origBounds.Y);
            mat.Scale(scaleX, scaleY);
            dg.Transform = new MatrixTransform(mat);
        }

        //---------------------------------------------------------------------
        public static void ReplaceVectorColors(object drawing, Dictionary<Color, Color> colors)
        {
            if (drawing is GeometryDrawing)
            {
                var gd = (GeometryDrawing)drawing;
                if (gd.Brush == null)
                    return;
                var sourceColor = (Color)gd.Brush.GetValue(SolidColorBrush.ColorProperty);
                // Only brushes whose exact color is a key in the map are replaced; all others keep
                // their brush.
                if (colors.ContainsKey(sourceColor))
                {
                    // The old opacity is carried over, so a half-transparent fill stays
                    // half-transparent in its new color.
                    var newBrush = new SolidColorBrush(colors[sourceColor]) {
                        Opacity = gd.Brush.Opacity
                    };
                    newBrush.Freeze();
                    gd.Brush = newBrush;
                }                
            }
            else if (drawing is DrawingGroup)
            {
                var dg = (DrawingGroup)drawing;
                foreach (var d in dg.Children)
                {
                    ReplaceVectorColors(d, colors);
                }
            }
        }

        //---------------------------------------------------------------------
        private static void TraverseSvgTreeAndReplaceColor_(
            object topLevelGrouping,
            Color fillColor,
            Color? colorToReplace = null)
        {
            if (topLevelGrouping is GeometryDrawing)
            {
                var gd = (GeometryDrawing)topLevelGrouping;
                if (gd.Brush == null)
                    return;
                Color sourceColor = (Color)gd.Brush.GetValue(SolidColorBrush.ColorProperty);

                // With colorToReplace null every brush is replaced; otherwise only a brush with an
                // exactly equal Color, alpha included, is replaced.
                if (colorToReplace != null && sourceColor != colorToReplace)
                    return;

                // Brush opacity is copied from the old brush, and fillColor's own alpha still
                // applies on top of it.
                var newBrush = new SolidColorBrush(fillColor) {
                    Opacity = gd.Brush.Opacity
                };
                // Freezing makes the new brush read-only.
                newBrush.Freeze();
                gd.Brush = newBrush;
            }
            else if (topLevelGrouping is DrawingGroup)
            {
                var dg = (DrawingGroup)topLevelGrouping;
                foreach (var d in dg.Children)
                {
                    TraverseSvgTreeAndReplaceColor_(
                        d,
                        fillColor,
                        colorToReplace);
                }
            }
        }

        //-------------------------------------------------------------------------
        private const double k_zeroEpsilon = 0.01;
        /// <summary>
        /// This is the color the two-argument ColorizeVectorDrawing overload targets.
        /// </summary>
        private static readonly Color k_defaultColor = Colors.Black;
        /// <summary>
        /// Shared by all methods and never reset once assigned.
        /// </summary>
        private static Logger ms_logger = null; 
    }
}
