using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace GuiClr.Controls
{
    // Use the ControlAdorner class to display a control as an
    // adorner for another panel/control. The adorner floats
    // above the target and is clipped by the target's bounds.

    public class ControlAdorner : Adorner
    {
        #region ----- Members -----

        private FrameworkElement m_child;

        #endregion

        #region Construction

        public ControlAdorner( UIElement adornedElement )
            : base( adornedElement )
        {
            // nop
        }

        #endregion

        #region ----- Override -----

        protected override int VisualChildrenCount
        {
            get
            {
                if ( m_child != null ) {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Only index 0 is valid; WPF asks only for indices below VisualChildrenCount.
        /// </summary>
        protected override Visual GetVisualChild( int index )
        {
            if ( m_child == null || index != 0 ) {
                if ( index != 0 ) {
                    throw new ArgumentOutOfRangeException();
                }
            }

            return m_child;
        }

        #endregion

        #region ----- Properties -----

        public FrameworkElement Child
        {
            get
            {
                return m_child;
            }
            set
            {
                // Remove the existing child if there is one
                if ( m_child != null ) {
                    RemoveVisualChild( m_child );
                }

                // Add the new child if there is one
                m_child = value;
                if ( m_child != null ) {
                    AddVisualChild( m_child );
                }
            }
        }

        #endregion

        protected override Size MeasureOverride( Size constraint )
        {
            // The overlay matches the adorned element's actual size and falls back to DesiredSize
            // for a non-FrameworkElement. Child must be set before layout, since it is measured
            // directly.
            Size parentSize = (AdornedElement is FrameworkElement)
                ? new Size( ((FrameworkElement)AdornedElement).ActualWidth, ((FrameworkElement)AdornedElement).ActualHeight )
                : AdornedElement.DesiredSize;

            m_child.Measure( parentSize );
            return parentSize;
        }

        protected override Size ArrangeOverride( Size finalSize )
        {
            // Arranging at the origin makes the child cover the adorned element exactly.
            m_child.Arrange( new Rect( new Point( ), finalSize ) );
            return finalSize;
        }
    }
}
