/*
 * Declares the dock and content size dependency properties that the derived panel drives, and ties
 * the maximum content sizes to the space offered by the parent. MeasureOverride records each new
 * constraint in m_parentMeasure, then re-runs coercion of the maximum and current content sizes,
 * whose callbacks read that field. As a result the limits follow the available space whenever the
 * window resizes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    /// <summary>
    /// Base class for the ResizablePanel. Holds the docking and content size properties; the maximum
    /// content width and height are limited to a fraction of the size available from the parent measure.
    /// </summary>
    public class ResizablePanelContentControl : HeaderedContentControl
    {
        /// <summary>
        /// Stored as Dock while the CLR wrapper exposes int, so code through the wrapper passes and
        /// receives the Dock value as a number; content docks Left and the header Right by default.
        /// </summary>
        public static readonly DependencyProperty ContentDockProperty =
            DependencyProperty.Register(
            "ContentDock", typeof(Dock), typeof(ResizablePanelContentControl),
            new PropertyMetadata(Dock.Left));

        public int ContentDock
        {
            get { return (int)GetValue(ContentDockProperty); }
            set { SetValue(ContentDockProperty, (Dock)value); }
        }

        public static readonly DependencyProperty HeaderDockProperty =
            DependencyProperty.Register(
            "HeaderDock", typeof(Dock), typeof(ResizablePanelContentControl),
            new PropertyMetadata(Dock.Right));

        public int HeaderDock
        {
            get
            {
                return ((int)GetValue(HeaderDockProperty));
            }
            set
            {
                SetValue(HeaderDockProperty, (Dock)value);
            }
        }


        /// <summary>
        /// NaN means no size has been set; ResizablePanel overrides this metadata with a coerce
        /// callback that limits the value and, while collapsed, remembers it.
        /// </summary>
        public static readonly DependencyProperty ContentWidthProperty =
            DependencyProperty.Register(
            "ContentWidth", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN));

        public double ContentWidth
        {
            get
            {
                return (double)GetValue(ContentWidthProperty);

            }
            set
            {
                SetValue(ContentWidthProperty, value);
            }
        }

        public static readonly DependencyProperty ContentHeightProperty =
            DependencyProperty.Register(
            "ContentHeight", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN));

        public double ContentHeight
        {
            get
            {
                return (double)GetValue(ContentHeightProperty);

            }
            set
            {
                SetValue(ContentHeightProperty, value);
            }
        }

        /// <summary>
        /// The minimum and maximum are the bounds a header drag in ResizablePanel is limited to;
        /// both default to NaN.
        /// </summary>
        public static readonly DependencyProperty MinContentWidthProperty =
            DependencyProperty.Register(
            "MinContentWidth", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN));

        public double MinContentWidth
        {
            get
            {
                return (double)GetValue(MinContentWidthProperty);

            }
            set
            {
                SetValue(MinContentWidthProperty, value);
            }
        }

        public static readonly DependencyProperty MaxContentWidthProperty =
            DependencyProperty.Register(
            "MaxContentWidth", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN, null, CoerceMaxContentWidthProperty_));

        public double MaxContentWidth
        {
            get
            {
                return (double)GetValue(MaxContentWidthProperty);
            }
            set
            {
                SetValue(MaxContentWidthProperty, value);
            }
        }

        /// <summary>
        /// Limits the requested maximum against 80% of the last parent measure width, so a
        /// 1000-wide constraint gives 800. Before the first measure the constraint is 0;
        /// MeasureOverride re-runs this once a real size arrives.
        /// </summary>
        static object CoerceMaxContentWidthProperty_(DependencyObject dependencyObject, object baseValue)
        {
            double value = (double)baseValue;
            double constraint = ((ResizablePanelContentControl)dependencyObject).m_parentMeasure.Width * k_maxSizeFactor;
            return (GuiClr.WpfBase.LimitOperations.LimitTo(value, constraint));
        }

        public static readonly DependencyProperty MinContentHeightProperty =
            DependencyProperty.Register(
            "MinContentHeight", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN));


        public double MinContentHeight
        {
            get
            {
                return (double)GetValue(MinContentHeightProperty);

            }
            set
            {
                SetValue(MinContentHeightProperty, value);
            }
        }

        public static readonly DependencyProperty MaxContentHeightProperty =
            DependencyProperty.Register(
            "MaxContentHeight", typeof(double), typeof(ResizablePanelContentControl),
            new PropertyMetadata(double.NaN, null, CoerceMaxContentHeightProperty_));

        public double MaxContentHeight
        {
            get
            {
                return (double)GetValue(MaxContentHeightProperty);
            }
            set
            {
                SetValue(MaxContentHeightProperty, value);
            }
        }

        /// <summary>
        /// Same as the width case, on the height axis.
        /// </summary>
        static object CoerceMaxContentHeightProperty_(DependencyObject dependencyObject, object baseValue)
        {
            double value = (double)baseValue;
            double constraint = ((ResizablePanelContentControl)dependencyObject).m_parentMeasure.Height * k_maxSizeFactor;
            return (GuiClr.WpfBase.LimitOperations.LimitTo(value, constraint));
        }
        
        protected override Size MeasureOverride(Size constraint)
        {
            // Only an actual change of constraint triggers re-coercion; repeated measures with the
            // same size skip it.
            if (constraint != Size.Empty && constraint != m_parentMeasure)
            {
                bool bHeightChanged = constraint.Height != m_parentMeasure.Height;
                bool bWidthChanged = constraint.Width != m_parentMeasure.Width;

                // Stored before the invalidations below, because the coerce callbacks read
                // m_parentMeasure.
                m_parentMeasure = constraint;

                // call CoerceValue
                if (bHeightChanged)
                {
                    // InvalidateProperty makes WPF re-evaluate the maximum through its coerce
                    // callback, and writing the current content height back with SetCurrentValue
                    // runs that property's coercion against the new constraint.
                    InvalidateProperty(ResizablePanelContentControl.MaxContentHeightProperty);
                    SetCurrentValue(ResizablePanelContentControl.ContentHeightProperty, GetValue(ResizablePanelContentControl.ContentHeightProperty));
                }

                if (bWidthChanged)
                {
                    InvalidateProperty(ResizablePanelContentControl.MaxContentWidthProperty);
                    SetCurrentValue(ResizablePanelContentControl.ContentWidthProperty, GetValue(ResizablePanelContentControl.ContentWidthProperty));
                }
            }

            // The base measure runs with the unchanged constraint in every case.
            return (base.MeasureOverride(constraint));
        }

        //Instance declarations
        protected const double k_maxSizeFactor = 0.8;
        /// <summary>
        /// Last constraint passed to MeasureOverride; it stays (0,0) until the first measure, which
        /// ResizablePanel's coerce callback treats as no limit yet.
        /// </summary>
        protected Size m_parentMeasure;
    }
}
