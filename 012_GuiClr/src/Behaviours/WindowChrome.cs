/*
 * Holds the caption height, border thickness, corner radius, hit-test element name and full-screen
 * flag that WindowBehaviours passes, with the window, to WindowChromeInstance.BindChrome. As a
 * Freezable it can be declared as a XAML resource and cloned. Each new instance starts from the
 * system caption height and border width. Changing IsFullScreen raises the plain FullScreenChanged
 * event, so a listener can react without watching the dependency property.
 */
using System.Windows;

namespace GuiClr.Behaviours
{
    public class WindowChrome : Freezable
    {
        #region Constructor

        public WindowChrome()
        {
            // These assignments override the registration defaults of 0.0 and an empty Thickness.
            // A fresh chrome therefore matches the system caption height and has a uniform border
            // of the system border width.
            this.CaptionHeight = SystemParameters.CaptionHeight;
            this.BorderThickness = new Thickness(SystemParameters.BorderWidth);
        }

        #endregion
        #region Properties

        public double CaptionHeight
        {
            get
            {
                return (double)this.GetValue(CaptionHeightProperty);
            }
            set
            {
                this.SetValue(CaptionHeightProperty, value);
            }
        }

        public Thickness BorderThickness
        {
            get
            {
                return (Thickness)this.GetValue(BorderThicknessProperty);
            }
            set
            {
                this.SetValue(BorderThicknessProperty, value);
            }
        }

        public double CornerRadius
        {
            get
            {
                return (double)this.GetValue(CornerRadiusProperty);
            }
            set
            {
                this.SetValue(CornerRadiusProperty, value);
            }
        }

        public string HitTestElementName
        {
            get
            {
                return (string)this.GetValue(HitTestElementNameProperty);
            }
            set
            {
                this.SetValue(HitTestElementNameProperty, value);
            }
        }

        public bool IsFullScreen
        {
            get
            {
                return (bool)this.GetValue(IsFullScreenProperty);
            }
            set
            {
                this.SetValue(IsFullScreenProperty, value);
            }
        }

        #endregion
        #region Events

        private static void OnFullScreenChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // WPF calls this only when IsFullScreen actually changes. The event carries no
            // arguments, so listeners read IsFullScreen themselves.
            if ((dependencyObject is WindowChrome windowChrome) == false)
            {
                return;
            }

            if (windowChrome.FullScreenChanged != null)
            {
                windowChrome.FullScreenChanged();
            }
        }

        #endregion

        #region Fields

        public static readonly DependencyProperty CaptionHeightProperty = DependencyProperty.Register("CaptionHeight", typeof(double), typeof(WindowChrome), new UIPropertyMetadata(0.0));
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(WindowChrome), new UIPropertyMetadata(new Thickness()));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof(WindowChrome), new UIPropertyMetadata(0.0));
        public static readonly DependencyProperty HitTestElementNameProperty = DependencyProperty.Register("HitTestElementName", typeof(string), typeof(WindowChrome), new UIPropertyMetadata(null));

        /// <summary>
        /// Unlike the other properties it has a change callback, and that callback is the only
        /// place FullScreenChanged is raised.
        /// </summary>
        public static readonly DependencyProperty IsFullScreenProperty = DependencyProperty.Register(
             "IsFullScreen", typeof(bool), typeof(WindowChrome), new PropertyMetadata(false, OnFullScreenChanged_));

        #endregion

        #region Methods

        /// <summary>
        /// Freezable creates copies through this method when cloning or freezing. Returning the
        /// derived type keeps every copy a WindowChrome.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new WindowChrome();
        }

        #endregion

        #region Events and Delegates

        public event  VoidHandler FullScreenChanged;

        #endregion
    }
}
