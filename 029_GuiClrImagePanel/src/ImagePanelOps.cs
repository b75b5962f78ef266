using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EagleClr;
using GuiClr.App;
using GuiClr.Utils;

namespace GuiClr.ImagePanel
{
  /// <summary>
  /// A set of operations and properties that are useful when manipulating or querying <see cref="ImagePanel"/>s.
  /// </summary>
  public class ImagePanelOps
  {
    /// <summary>
    /// Create (but do not apply) a matrix that will transform an image in-panel.
    /// </summary>
    /// <param name="inputSize">The size of the incoming image</param>
    /// <param name="inputRoi">The ROI of the incoming image that should be displayed</param>
    /// <param name="outputSize">The final size of the output surface to display</param>
    /// <param name="outputRoi">The ROI of the entire output surface that should be used to display the image the input image</param>
    /// <param name="rotation">The rotation to apply to the image</param>
    /// <returns>A matrix that will transform an image in-panel.</returns>
    public static Matrix CreateTransformMatrix(Size inputSize, Rect inputRoi, Size outputSize, Rect outputRoi, Rotation rotation)
    {
      #region Figure out things about the input to display

      // Quarter turns swap width and height, so the output ROI is measured flipped before the
      // aspect ratios are compared.
      bool sideways = RotationOps.IsSideways(rotation);

      Matrix transformMatrix = new Matrix();
      // Centres the input on the origin so that the scale and rotation steps that follow pivot
      // about the image centre.
      transformMatrix.Translate(-inputSize.Width / 2.0, -inputSize.Height / 2.0); // move input to 0,0

      {
        // Scale the complete image size based on the inputRoi, because we will only display this portion of the input image
        Rect scaledRoi = inputRoi;
        // The ROI is in normalised units, so the default ROI of 0,0,1,1 divides by the full input
        // size and brings the image to unit size.
        transformMatrix.Scale(scaledRoi.Width / inputSize.Width, scaledRoi.Height / inputSize.Height);
      }

      #endregion
      #region Figure out how to display the input within the image panel

      Size panelSize = outputSize;
      Size roiSize = sideways ? outputRoi.Size.FlipSideways() : outputRoi.Size;

      var roiAspectRatio = roiSize.Width / roiSize.Height;
      var panelAspectRatio = panelSize.Width / panelSize.Height;
      // Shrinks whichever panel dimension is too large so the image letterboxes and keeps its
      // aspect ratio. For example, a 2:1 ROI in a 1000x1000 panel gives a panel height of 1000 ×
      // (1/2) = 500.
      if (roiAspectRatio > panelAspectRatio)
      {
        panelSize.Height = panelSize.Height * (panelAspectRatio / roiAspectRatio);
      }
      else if (panelAspectRatio > roiAspectRatio)
      {
        panelSize.Width = panelSize.Width * (roiAspectRatio / panelAspectRatio);
      }

      // Scale image to match the panel size
      var fitImageToPanel = new Size(panelSize.Width / roiSize.Width, panelSize.Height / roiSize.Height);

      #endregion
      #region Finish off the matrix

      // Apply the matrix
      transformMatrix.Scale(fitImageToPanel.Width, fitImageToPanel.Height);

      {
        // The shift is computed in normalised ROI units and then multiplied by the fit scale, so
        // it lands in panel pixels.
        var scaledRoiCenter = inputRoi.CenterPoint();

        // Move the roi of the image to the output roi
        Point outputRoiCenter = outputRoi.CenterPoint();
        transformMatrix.Translate(
            (scaledRoiCenter.X - outputRoiCenter.X) * fitImageToPanel.Width,
            (scaledRoiCenter.Y - outputRoiCenter.Y) * fitImageToPanel.Height);
      }

      // Move the image to the center of the panel
      transformMatrix.Translate(0.5 * outputSize.Width, 0.5 * outputSize.Height);

      // Rotate the image
      int degrees = RotationOps.ToDegree(rotation);
      // Rotating last about the panel centre keeps the fitted image centred whatever the rotation.
      transformMatrix.RotateAt(degrees, outputSize.Width / 2.0, outputSize.Height / 2.0);

      #endregion

      return transformMatrix;
    }

    /// <summary>
    /// Create (but do not apply) a matrix that will transform an image in-panel.
    /// </summary>
    /// <param name="inputSize">The size of the incoming image</param>
    /// <param name="inputRoi">The ROI of the incoming image that should be displayed</param>
    /// <param name="outputSize">The final size of the output surface to display</param>
    /// <param name="outputRoi">The ROI of the entire output surface that should be used to display the image the input image</param>
    /// <param name="rotation">The rotation to apply to the image</param>
    /// <returns>A matrix that will transform an image in-panel.</returns>
    public static Matrix CreateTransformMatrix(Size inputSize, Rect inputRoi, Size intermediateSize, Rect intermediateRoi, Size outputSize, Rect outputRoi, Rotation rotation)
    {
      #region Figure out things about the input to display

      bool sideways = RotationOps.IsSideways(rotation);

      Matrix transformMatrix = new Matrix();
      transformMatrix.Translate(-inputSize.Width / 2.0, -inputSize.Height / 2.0); // move input to 0,0

      // Normalises the input into ROI units, in the same way as the simpler overload.
      Size inputToIntermediateScale = new Size(inputRoi.Width / inputSize.Width, inputRoi.Height / inputSize.Height);
      transformMatrix.Scale(inputToIntermediateScale.Width, inputToIntermediateScale.Height);

      Rect roiAfterIntermediateScale = inputRoi;
      // The ROI rectangle is kept in step with every scale applied to the matrix, so that its
      // centre can be compared with the intermediate ROI's centre.
      roiAfterIntermediateScale.Scale(inputToIntermediateScale.Width, inputToIntermediateScale.Height);

      // Scale the intermediate image size based on the input ROI.
      Size intermediateToInputScale = new Size(intermediateSize.Width / inputSize.Width, intermediateSize.Height / inputSize.Height);
      // Scales by the ratio of intermediate size to input size. A zero input width or height
      // yields infinite factors.
      transformMatrix.Scale(intermediateToInputScale.Width, intermediateToInputScale.Height);

      roiAfterIntermediateScale.Scale(intermediateToInputScale.Width, intermediateToInputScale.Height);

      Point imageCenter = roiAfterIntermediateScale.CenterPoint();
      Point intermediateCenter = intermediateRoi.CenterPoint();
      // Lines the ROI up with the intermediate ROI before the image is fitted to the panel.
      transformMatrix.Translate(imageCenter.X - intermediateCenter.X, imageCenter.Y - intermediateCenter.Y);

      #endregion
      #region Figure out how to display the input within the image panel

      Size panelSize = outputSize;
      Size roiSize = sideways ? outputRoi.Size.FlipSideways() : outputRoi.Size;

      var roiAspectRatio = roiSize.Width / roiSize.Height;
      var panelAspectRatio = panelSize.Width / panelSize.Height;
      if (roiAspectRatio > panelAspectRatio)
      {
        panelSize.Height = panelSize.Height * (panelAspectRatio / roiAspectRatio);
      }
      else if (panelAspectRatio > roiAspectRatio)
      {
        panelSize.Width = panelSize.Width * (roiAspectRatio / panelAspectRatio);
      }

      // Scale image to match the panel size
      var fitImageToPanel = new Size(panelSize.Width / roiSize.Width, panelSize.Height / roiSize.Height);
 
      #endregion
      #region Finish off the matrix

      // Apply the matrix
      transformMatrix.Scale(fitImageToPanel.Width, fitImageToPanel.Height);

      // Move the roi of the image to the output roi
      {
        var outputRoiCenter = outputRoi.CenterPoint();
        // Uses the intermediate centre rather than the input ROI centre, because the input has
        // already been moved into intermediate space.
        transformMatrix.Translate(
            (intermediateCenter.X - outputRoiCenter.X) * fitImageToPanel.Width,
            (intermediateCenter.Y - outputRoiCenter.Y) * fitImageToPanel.Height);
      }

      // Move the image to the center of the panel
      transformMatrix.Translate(0.5 * outputSize.Width, 0.5 * outputSize.Height);

      // Rotate the image
      int degrees = RotationOps.ToDegree(rotation);
      transformMatrix.RotateAt(degrees, outputSize.Width / 2.0, outputSize.Height / 2.0);

      #endregion

      return transformMatrix;
    }
    
    /// <summary>
    /// Default input ROI - zoom level 1.
    /// </summary>
    public static readonly Rect DefaultInputRoi = new Rect(0, 0, 1, 1);
    /// <summary>
    /// Gets a map of box names to color.  These are special names.  For normal boxes, or new boxes, this will not be used.
    /// </summary>
    /// <returns>Dictionary of box name -> color.</returns>
    public static Dictionary<string, Color> CreateCustomBrushColors(string customColorString)
    {
      // The expected format is "name:value;name:value". Empty entries between semicolons are
      // skipped.
      var stringPairs = TokenizeString_(customColorString);

      Func<string, System.Windows.Media.Color> Convert = s =>
      {
        try
        {
          return (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(s);
        }
        catch (System.FormatException)
        {
          ms_logger.Error("Unable to parse color '{0}'", s);
          // Rethrows after logging so that GetCustomDictionary_ can drop just this entry.
          throw;
        }
      };

      return GetCustomDictionary_(stringPairs, Convert);
    }

    /// <summary>
    /// Gets a map of box names to width.  These are special names.  For normal boxes, or new boxes, this will not be used.
    /// </summary>
    /// <returns>Dictionary of box name -> width.</returns>
    public static Dictionary<string, double> CreateCustomBrushWidths(string customWidthString)
    {
      var stringPairs = TokenizeString_(customWidthString);

      Func<string, double> Convert = s =>
        {
          try
          {
            // double.Parse uses the invariant culture, so the setting uses a dot as the decimal
            // separator whatever the machine's locale.
            return double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
          }
          catch (Exception)
          {
            ms_logger.Error("Unable to parse width '{0}'", s);
            throw;
          }
        };

      return GetCustomDictionary_(stringPairs, Convert);
    }
    
    /// <summary>
    /// Gets a map of box names to display names.  These are special names.  For normal boxes, or new boxes, this will not be used.
    /// </summary>
    /// <returns>Dictionary of box name -> display name.</returns>
    public static Dictionary<string, string> CreateCustomBoxNames(string customNameString)
    {
      var stringPairs = TokenizeString_(customNameString);

      Func<string, string> Convert = s =>
      {
        return s;
      };

      return GetCustomDictionary_(stringPairs, Convert);
    }
    
    private static List<Tuple<string, string>> TokenizeString_(string customString)
    {
      var returnList = new List<Tuple<string, string>>();
      var pairStrings = customString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
      foreach (var pairString in pairStrings)
      {
        // A value that itself contains ':' splits into more than two parts, so the whole pair is
        // logged and dropped.
        var pair = pairString.Split(new[] { ':' });
        if (pair.Length != 2)
        {
          ms_logger.Error("Unable to parse pair string '{0}'", pairString);
          continue;
        }

        var keyString = pair[0];
        var valueString = pair[1];
        returnList.Add(Tuple.Create(keyString, valueString));
      }

      return returnList;
    }

    private static Dictionary<string, T> GetCustomDictionary_<T>(List<Tuple<string, string>> stringPairs, Func<string, T> convertFn)
    {
      // Names are matched ignoring case, so "Box" and "box" count as the same key.
      var returnDict = new Dictionary<string, T>(capacity: stringPairs.Count, comparer: StringComparer.InvariantCultureIgnoreCase);

      foreach (var stringPair in stringPairs)
      {
        var keyString = stringPair.Item1;
        var valueString = stringPair.Item2;

        T value;
        try
        {
          value = convertFn(valueString);
        }
        catch (Exception)
        {
          //Not logging here because the conversion function will do it.
          continue;
        }

        // When a name appears more than once, the first value that converts successfully wins and
        // later ones are ignored silently.
        if (!returnDict.ContainsKey(keyString))
        {
          returnDict.Add(keyString, value);
        }
      }

      return returnDict;
    }

    private static Logger ms_logger = new Logger($"{nameof(GuiClr)}.{nameof(ImagePanel)}.{nameof(ImagePanelOps)}");
  }
}
