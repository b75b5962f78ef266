/*
 * Button whose template can draw a vector icon in a chosen color and show a pushed state while the
 * left mouse button is held on it. IsPushed becomes true on a left-button press and false on a
 * left-button release, and both writes go through SetValue inside the mouse overrides.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace GuiClr.Controls
{
    public class ImagePanelOverlayButton : Button
    {
        /// <summary>
        /// Defaults to false, and within this class it is written only by the mouse overrides.
        /// </summary>
        public static readonly DependencyProperty IsPushedProperty =
            DependencyProperty.Register("IsPushed", typeof(bool), typeof(ImagePanelOverlayButton), new UIPropertyMetadata(false));

        /// <summary>
        /// No default value is given, so it starts as default(Color), with all four channels zero.
        /// </summary>
        public static readonly DependencyProperty VectorColorProperty =
            DependencyProperty.Register("VectorColor", typeof(System.Windows.Media.Color), typeof(ImagePanelOverlayButton), new UIPropertyMetadata());

        // The vector icon the button shows (020's map view sets it on its overlay buttons).
        public static readonly DependencyProperty VectorSourceProperty =
            DependencyProperty.Register("VectorSource", typeof(DrawingGroup), typeof(ImagePanelOverlayButton), new UIPropertyMetadata(null));

        static ImagePanelOverlayButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImagePanelOverlayButton),
                                                     new FrameworkPropertyMetadata(typeof(ImagePanelOverlayButton)));
        }

        public ImagePanelOverlayButton()
            : base()
        {
        }

        public bool IsPushed
        {
            get { return (bool)GetValue(IsPushedProperty); }
            set
            { }
        }

        public System.Windows.Media.Color VectorColor
        {
            get { return (System.Windows.Media.Color)GetValue(VectorColorProperty); }
            set { SetValue(VectorColorProperty, value); }
        }

        public DrawingGroup VectorSource
        {
            get { return (DrawingGroup)GetValue(VectorSourceProperty); }
            set { SetValue(VectorSourceProperty, value); }
        }

        protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.ChangedButton == MouseButton.Left)
            {
                // The base handling runs first. The guard skips the write when the button is
                // already pushed, and other mouse buttons leave the state unchanged.
                if (!IsPushed) SetValue(IsPushedProperty, true);
            }
        }

        protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.ChangedButton == MouseButton.Left)
            {
                // Mirrors the press: only a left-button release clears the pushed state.
                if (IsPushed) SetValue(IsPushedProperty, false);
            }
        }
    }
}
