/*
 * A content control that opens a drop-down under itself on mouse down: either its assigned
 * ContextMenu or a Popup built around DropDownContent. IsOpen is the single switch, and changing
 * it runs OnIsOpenChanged_, which opens or closes whichever of the two was captured in
 * OnApplyTemplate. When the menu or popup closes by itself, its Closed handler sets IsOpen back to
 * false, so the next mouse down opens it again. Until the template has been applied neither field
 * is set, and changing IsOpen shows nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;


namespace GuiClr.Controls
{
    public class DropDownButton : ContentControl
    {
        /// <summary>
        /// Gives UI Automation a peer for this control, and it adds nothing to the base
        /// framework-element peer.
        /// </summary>
        public class DropDownButtonAutomationPeer : FrameworkElementAutomationPeer
        {
            public DropDownButtonAutomationPeer(DropDownButton owner)
                : base((FrameworkElement)owner)
            {
            }
        }

        /// <summary>
        /// Its change callback is what actually shows or hides the drop-down, so setting IsOpen
        /// from code or a binding acts like a click.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            "IsOpen", typeof(Boolean), typeof(DropDownButton),
            new UIPropertyMetadata(OnIsOpenChanged_));
        public static readonly DependencyProperty VectorSourceProperty = DependencyProperty.Register(
            "VectorSource", typeof(DrawingGroup), typeof(DropDownButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(String), typeof(DropDownButton),
            new UIPropertyMetadata(String.Empty));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            "CornerRadius", typeof(CornerRadius), typeof(DropDownButton),
            new UIPropertyMetadata(new CornerRadius()));
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            "DropDownContent", typeof(Object), typeof(DropDownButton),
            new UIPropertyMetadata( null ));
        public static readonly DependencyProperty VectorHeightProperty = DependencyProperty.Register(
            "VectorHeight", typeof(Double), typeof(DropDownButton),
            new UIPropertyMetadata(null));
        public static readonly DependencyProperty VectorWidthProperty = DependencyProperty.Register(
            "VectorWidth", typeof(Double), typeof(DropDownButton),
            new UIPropertyMetadata(null));
        private static void OnIsOpenChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            // Guards the cast, because the callback receives a plain DependencyObject.
            if ( !( obj is DropDownButton ) )
            {
                return;
            }

            var btn = (DropDownButton)obj;
            var bOpen = (Boolean) e.NewValue;
            btn.SetPopupVisible_( bOpen );
        }
        private ContextMenu m_contextMenu;
        private Popup m_popup;


        static DropDownButton()
        {
            // Makes the control use the default style keyed by its own type instead of the
            // ContentControl style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton),
                                                                      new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }


        public DropDownButton()
        {
            // Content is force-loaded only if this is set to true before OnApplyTemplate runs,
            // because the popup is built there.
            ForceLoadDropDownContent = false;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new DropDownButtonAutomationPeer(this);
        }


        public void Toggle()
        {
            // Goes through the IsOpen property, so the change callback opens or closes the
            // drop-down.
            IsOpen = !IsOpen;
        }

        public ICommand ToggleCommand
        {
            // Each read returns a new command wrapping Toggle.
            get { return new Command( Toggle ); }
        }

        public Boolean IsOpen
        {
            get { return (Boolean)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public DrawingGroup VectorSource
        {
            get { return (DrawingGroup)GetValue(VectorSourceProperty); }
            set { SetValue(VectorSourceProperty, value); }
        }

        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Object DropDownContent
        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public Double VectorHeight
        {
            get { return (Double)GetValue(VectorHeightProperty); }
            set { SetValue(VectorHeightProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public Double VectorWidth
        {
            get { return (Double)GetValue(VectorWidthProperty); }
            set { SetValue(VectorWidthProperty, value); }
        }


        private void SetPopupVisible_( Boolean bVisible )
        {
            // Either field may still be null before the template is applied, in which case nothing
            // opens even though IsOpen changes.
            if ( m_contextMenu != null )
            {
                m_contextMenu.IsOpen = bVisible;
            }

            if ( m_popup != null )
            {
                m_popup.IsOpen = bVisible;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // An assigned ContextMenu takes priority, so when both are set DropDownContent is
            // never placed in a popup.
            if (ContextMenu != null)
            {
                m_contextMenu = ContextMenu;
                m_contextMenu.PlacementTarget = this;
                m_contextMenu.Placement = PlacementMode.Bottom;
                // Closed keeps IsOpen in step when the menu closes on its own, for example after
                // an item click or a click elsewhere.
                m_contextMenu.Closed += OnContextMenuClosed_;
            }
            else if ( DropDownContent != null && m_popup == null )
            {
                // The null check on m_popup means a later template application does not build a
                // second popup. StaysOpen false lets the popup close when a click lands outside
                // it.
                m_popup = new Popup
                {
                    Child = new ContentPresenter { Content = DropDownContent },
                    StaysOpen = false,
                    PlacementTarget = this,
                    Placement = PlacementMode.Bottom,
                    AllowsTransparency = true
                };
                m_popup.Closed += OnPopupClosed_;
                if ( ForceLoadDropDownContent )
                {
                    // Force loading of content.
                    // Otherwise XAML in the popup will not 
                    // be loaded until the button is clicked.
                    m_popup.IsOpen = true;
                    m_popup.IsOpen = false;
                }
            }
        }

        public Boolean ForceLoadDropDownContent { set; get; }

        private void OnContextMenuClosed_( Object sender, RoutedEventArgs e )
        {
            // Resetting to false lets the next mouse down toggle back to true. The change callback
            // then closes a menu that is already closed, which has no further effect.
            IsOpen = false;
        }

        private void OnPopupClosed_( Object sender, EventArgs e )
        {
            IsOpen = false;
        }

        protected override void OnMouseDown( MouseButtonEventArgs e )
        {
            base.OnMouseDown( e );
            // Toggles on any mouse button, after base handling has run.
            IsOpen = !IsOpen;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                // Lists Content and DropDownContent, each only when non-null, so downward walks of
                // the logical tree also visit the drop-down content held in the popup.
                var children = new ArrayList();
                if ( Content != null )
                {
                    children.Add( Content );
                }

                if ( DropDownContent != null )
                {
                    children.Add( DropDownContent );
                }

                return children.GetEnumerator();
            }
        }
    }
}
