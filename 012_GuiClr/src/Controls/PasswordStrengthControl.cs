/*
 * Progress bar that colours its bar by strength. Two comma-separated strings, thresholds and
 * colour names, are paired by position into a sorted map. Each value change picks the colour of
 * the highest threshold that is not above the new value. The map is filled while it is empty at
 * the start of a value change. BarColor's private setter turns the chosen colour into the
 * Foreground brush. Parse problems are written to the logger instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using EagleClr;

namespace GuiClr.Controls
{
    public class PasswordStrengthControl : ProgressBar
    {
        //------------------------------------------------------------------
        #region Construction

        static PasswordStrengthControl()
        {
            // Both string properties default to empty. Splitting "" yields one empty entry each,
            // so the lengths match, int parsing fails, and no stops are stored. The bar then
            // becomes Transparent on the next value change.
            ColorStopThresholdsProperty =
                DependencyProperty.Register(
                    "ColorStopThresholds",
                    typeof(string),
                    typeof(PasswordStrengthControl),
                    new PropertyMetadata(string.Empty));

            ColorStopColorsProperty =
                DependencyProperty.Register(
                    "ColorStopColors",
                    typeof(string),
                    typeof(PasswordStrengthControl),
                    new PropertyMetadata(string.Empty));

            // Red is only the registered default. The first value change replaces it with the
            // computed colour, which is Transparent when no stop matches.
            BarColorProperty =
                DependencyProperty.Register(
                    "BarColor",
                    typeof(Color),
                    typeof(PasswordStrengthControl),
                    new UIPropertyMetadata(Colors.Red));
        }

        #endregion // Construction

        //------------------------------------------------------------------
        #region Properties

        public string ColorStopThresholds
        {
            get => (string)GetValue(ColorStopThresholdsProperty);
            set => SetValue(ColorStopThresholdsProperty, value);
        }

        public string ColorStopColors
        {
            get => (string)GetValue(ColorStopColorsProperty);
            set => SetValue(ColorStopColorsProperty, value);
        }

        /// <summary>
        /// Updates a private cached list to keep track of the color stops
        /// </summary>
        private void UpdateColorStops()
        {
            string thresholdString = (string)GetValue(ColorStopThresholdsProperty);
            string colorsString = (string)GetValue(ColorStopColorsProperty);

            // Entries are not trimmed. int.TryParse still accepts the space left by "0, 50", since
            // its default style allows surrounding whitespace.
            var indexArray = thresholdString.Split(',');
            var colorArray = colorsString.Split(',');

            // When the counts differ, the mismatch is logged and the cache is left as it was.
            if (indexArray.Length != colorArray.Length)
            {
                string message = "Stop threshold and color list lengths do not match.";
                s_logger.Error(message);
            }
            else
            {
                m_colorStopsDict.Clear();

                for (int i = 0; i < colorArray.Length; ++i)
                {
                    int index = 0;
                    // A threshold that is not an integer ends the loop, and the stops parsed
                    // before it are kept. For example, "0,x,80" with three colours keeps only the
                    // stop at 0.
                    if (!int.TryParse(indexArray[i], out index))
                    {
                        string message = string.Format("Invalid integer value \"{0}\" in color stop indexes",
                            indexArray[i]);
                        s_logger.Error(message);
                        break;
                    }

                    // A colour string the converter rejects with FormatException also ends the
                    // loop and keeps the earlier stops.
                    try
                    {
                        Color colorStop =
                            (Color)ColorConverter.ConvertFromString(colorArray[i]);

                        // Indexer assignment means a repeated threshold replaces the earlier
                        // colour instead of throwing.
                        m_colorStopsDict[index] = colorStop;
                    }
                    catch (FormatException)
                    {
                        string message = string.Format("Invalid integer value \"{0}\" in color stop indexes",
    colorArray[i]);
                        s_logger.Error(message);
                        break;
                    }
                }
            }
        }

        public Color BarColor
        {
            get => (Color)GetValue(BarColorProperty);
            private set
            {
                // Skipping an equal colour avoids building a new brush on every value change
                // within the same band.
                if (value != (Color)GetValue(BarColorProperty))
                {
                    SetValue(BarColorProperty, value);
                    // ProgressBar draws its indicator with Foreground, so the chosen colour
                    // becomes visible only through this brush.
                    Foreground = new SolidColorBrush(value);
                }
            }
        }

        #endregion // Properties

        //------------------------------------------------------------------
        #region Event handlers

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            // The strings are read only while the cache is empty. Once stops exist, later edits to
            // ColorStopThresholds or ColorStopColors are not picked up. With no valid stops,
            // parsing is retried on every value change.
            if (m_colorStopsDict.Count == 0)
            {
                UpdateColorStops();
            }

            if (oldValue != newValue)
            {
                // Search through the indexes to find the new color stop.
                // Set the selected color as the bar color
                Color newColor = Colors.Transparent;
                // The map iterates in ascending key order. Take stops {0: Red, 40: Orange, 80:
                // Green} and a value of 55: Red and then Orange are taken, the loop stops at 80,
                // and the result is Orange. A value below the lowest threshold keeps Transparent.
                foreach (var pair in m_colorStopsDict)
                {
                    if (newValue < pair.Key)
                    {
                        break;
                    }

                    newColor = pair.Value;
                }

                BarColor = newColor;
            }

            // The base call raises ValueChanged after the bar colour has been updated.
            base.OnValueChanged(oldValue, newValue);
        }

        #endregion // Event handlers

        //------------------------------------------------------------------
        #region Data members

        public static readonly DependencyProperty ColorStopThresholdsProperty;
        public static readonly DependencyProperty ColorStopColorsProperty;
        public static readonly DependencyProperty BarColorProperty;
        private static readonly Logger s_logger = new Logger("GuiClr.Controls.PasswordStrengthControl");

        /// <summary>
        /// Map of color stop thresholds (indexes from 0-100). Thereshold is at index.
        /// </summary>
        private SortedDictionary<int, Color> m_colorStopsDict = new SortedDictionary<int, Color>();

        #endregion // Data members
    }
}
