/*
 * Draws a horizontal bar filled in proportion to Confidence and, during each render, writes a
 * matching label into Text. OnRenderSizeChanged stores the new size and asks for a redraw, and
 * OnRender paints the background over the whole area, then a fill Confidence times the width wide.
 * Values up to 1 pick the fill brush by GeneratorId and give a rounded percentage; values above 1
 * fill the whole bar with MaxValueFillBrush and show the raw number. OnRender draws only
 * rectangles, so Text has to be displayed by whatever binds to it.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Controls
{
    public class ConfidenceBar : Control
    {
        /// <summary>
        /// The maximum confidence value.
        /// </summary>
        public const double k_maxConfidence = 1;

        #region data members

        // The text that is displayed on the bar depend on
        // whether the bar is at maximum
        public static readonly DependencyProperty ConfidenceProperty =
            DependencyProperty.Register( "Confidence", typeof( float ), typeof( ConfidenceBar ),
                new FrameworkPropertyMetadata( (float)0, FrameworkPropertyMetadataOptions.AffectsRender ) );

        /// <summary>
        /// Nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty MaxConfidenceTextProperty =
            DependencyProperty.Register( "MaxConfidenceText", typeof( string ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( "" ) );

        public static readonly DependencyProperty FillBrushProperty =
            DependencyProperty.Register( "FillBrush", typeof( Brush ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( null ) );

        public static readonly DependencyProperty VrlGeneratedFillBrushProperty =
            DependencyProperty.Register( "VrlGeneratedFillBrush", typeof( Brush ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( null ) );

        public static readonly DependencyProperty MaxValueFillBrushProperty =
            DependencyProperty.Register( "MaxValueFillBrush", typeof( Brush ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( null ) );

        public static readonly DependencyProperty BackgroundBrushProperty =
            DependencyProperty.Register( "BackgroundBrush", typeof( Brush ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( null ) );

        /// <summary>
        /// An output: OnRender overwrites it on every pass, so a value set from outside lasts only
        /// until the next render.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register( "Text", typeof( string ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( "" ) );

        /// <summary>
        /// Zero selects FillBrush; any other value selects VrlGeneratedFillBrush.
        /// </summary>
        public static readonly DependencyProperty GeneratorIdProperty =
            DependencyProperty.Register( "GeneratorId", typeof( uint ), typeof( ConfidenceBar ),
                new UIPropertyMetadata( (uint)0 ) );

        /// <summary>
        /// Holds (0, 0) until the first size change, and until then every rectangle drawn has zero
        /// size.
        /// </summary>
        private Size m_renderSize;

        #endregion
        #region methods

        public float Confidence
        {
            get
            {
                return (float)GetValue( ConfidenceProperty );
            }
            set
            {
                SetValue( ConfidenceProperty, value );
            }
        }

        public string MaxConfidenceText
        {
            get
            {
                return (string)GetValue( MaxConfidenceTextProperty );
            }
            set
            {
                SetValue( MaxConfidenceTextProperty, value );
            }
        }

        public Brush FillBrush
        {
            get
            {
                return (Brush)GetValue( FillBrushProperty );
            }
            set
            {
                SetValue( FillBrushProperty, value );
            }
        }

        public Brush VrlGeneratedFillBrush
        {
            get
            {
                return (Brush)GetValue( VrlGeneratedFillBrushProperty );
            }
            set
            {
                SetValue( VrlGeneratedFillBrushProperty, value );
            }
        }

        public Brush MaxValueFillBrush
        {
            get
            {
                return (Brush)GetValue( MaxValueFillBrushProperty );
            }
            set
            {
                SetValue( MaxValueFillBrushProperty, value );
            }
        }

        public Brush BackgroundBrush
        {
            get
            {
                return (Brush)GetValue( BackgroundBrushProperty );
            }
            set
            {
                SetValue( BackgroundBrushProperty, value );
            }
        }

        public string Text
        {
            get
            {
                return (string)GetValue( TextProperty );
            }
            set
            {
                SetValue( TextProperty, value );
            }
        }

        public uint GeneratorId
        {
            get
            {
                return (uint)GetValue( GeneratorIdProperty );
            }
            set
            {
                SetValue( GeneratorIdProperty, value );
            }
        }

        protected override void OnRender( DrawingContext drawingContext )
        {
            // For example, Confidence 0.25 on a 200-wide bar gives 50. A negative Confidence gives
            // a negative width, which the Rect constructor rejects with an exception.
            var width = Confidence * m_renderSize.Width;
            drawingContext.DrawRectangle( BackgroundBrush, null, new Rect( 0, 0, m_renderSize.Width, m_renderSize.Height ) );
            // Exactly 1 takes this branch, so it fills the full width and labels it 100 rather
            // than using MaxValueFillBrush.
            if ( Confidence <= k_maxConfidence ) {
                if( GeneratorId == 0 ) {
                    drawingContext.DrawRectangle( FillBrush, null, new Rect( 0, 0, width, m_renderSize.Height ) );
                } else {
                    drawingContext.DrawRectangle( VrlGeneratedFillBrush, null, new Rect( 0, 0, width, m_renderSize.Height ) );
                }
                // decimal.Round with no mode rounds halves to even: 0.125 becomes 12.5 and then
                // 12, while 0.456 becomes 45.6 and then 46.
                decimal confidence = (decimal)Confidence;

                // The localized format resource is combined with the rounded percentage through
                // its % operator, and the result is cast to string.
                Text = (string)(Localization.GetString( "FloatPercentageConverterString" ) % decimal.ToDouble( decimal.Round( confidence * 100, 0 ) ));
            } else {
                // Above the maximum the bar is full, e.g. 1.5 fills the whole width, and Text
                // shows "1.5" formatted for the current culture.
                drawingContext.DrawRectangle( MaxValueFillBrush, null, new Rect( 0, 0, m_renderSize.Width, m_renderSize.Height ) );

                Text = Confidence.ToString( CultureInfo.CurrentCulture );
            }

            base.OnRender( drawingContext );
        }

        protected override void OnRenderSizeChanged( SizeChangedInfo sizeInfo )
        {
            base.OnRenderSizeChanged( sizeInfo );

            m_renderSize = sizeInfo.NewSize;
            // OnRender reads m_renderSize rather than RenderSize, so it must be stored before the
            // redraw is requested.
            InvalidateVisual();
        }

        #endregion
    }
}
