/*
 * Shows text read-only until a double-click switches to an editing text box. Enter or losing focus
 * commits the edit and returns to read-only, while Escape restores the old text. The two
 * visibility properties are always flipped together. Each edit starts by saving the box's current
 * text in m_previousString, which serves both the Escape path and the fallback for empty text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    /// Interaction logic for EditableTextBlock.xaml
    /// </summary>
    public partial class EditableTextBlock : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        #region Additional Properties
        /// <summary>
        /// Starts at the enum default, Visible, while the text box starts collapsed, so the control
        /// opens in read-only mode.
        /// </summary>
        private Visibility m_textBlockVisibility;
        public Visibility TextBlockVisibility
        {
            get { return m_textBlockVisibility; }
            private set
            {
                // Skips the notification when the value is unchanged, so listeners only hear real
                // switches.
                if (m_textBlockVisibility == value)
                {
                    return;
                } // if

                m_textBlockVisibility = value;
                OnPropertyChanged_(propertyName: "TextBlockVisibility");
            } // set
        } // TextBlockVisibility

        private Visibility m_textBoxVisibility = Visibility.Collapsed;
        public Visibility TextBoxVisibility
        {
            get { return m_textBoxVisibility; }
            private set
            {
                if (m_textBoxVisibility == value)
                {
                    return;
                } // if

                m_textBoxVisibility = value;
                OnPropertyChanged_(propertyName: "TextBoxVisibility");
            } // set
        } // TextBoxVisibility
        #endregion

        #region Text Property
        /// <summary>
        /// Null by default; the edit handlers write to it and also raise PropertyChanged for it by
        /// hand.
        /// </summary>
        public static readonly DependencyProperty TextProperty
            = DependencyProperty.Register( name: "Text", propertyType: typeof(String), ownerType: typeof(EditableTextBlock),
                                           typeMetadata: new UIPropertyMetadata( null ) );

        public String Text
        {
            get {
                return (String)GetValue( TextProperty );
            }

            set {
                SetValue( TextProperty, value );
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Holds the text box content captured when editing begins.
        /// </summary>
        private String m_previousString = "";

        public EditableTextBlock()
        {
            InitializeComponent();
        }
        #endregion

        private void TextBoxLostFocus_( Object sender, RoutedEventArgs e )
        {
            var tbBox = sender as System.Windows.Controls.TextBox;
            // Ignored unless the event comes from a TextBox, whose text the commit needs.
            if (tbBox is null)
            {
                return;
            } // if

            CommitEdit_( tbBox.Text );
        } // TextBoxLostFocus_

        #region Event Handlers
        private void OnMouseDoubleClick_( Object sender, MouseButtonEventArgs e )
        {
            // A double-click while already editing is left to the text box, so the saved text is
            // not captured again.
            if (TextBoxVisibility == Visibility.Visible)
            {
                return;
            } // if

            EditingTextBox.Focus();
            ShowTextBox_();
            // Selecting all after the switch lets typing replace the old text, and marking the
            // event handled stops other handlers from acting on the same double-click.
            EditingTextBox.SelectAll();
            e.Handled = true;
        } // OnMouseDoubleClick_

        private void OnKeyDown_( Object sender, KeyEventArgs e )
        {
            // Keys are acted on only in editing mode.
            if (TextBoxVisibility != Visibility.Visible)
            {
                return;
            } // if

            if (e.Key == Key.Return)
            {
                var tbBox = sender as System.Windows.Controls.TextBox;
                if (tbBox is null)
                {
                    return;
                } // if

                CommitEdit_( tbBox.Text );
                e.Handled = true;
            } // if
            else if (e.Key == Key.Escape)
            {
                // Escape puts back the saved text without reading the box, which discards the
                // edit.
                Text = String.Copy( m_previousString );
                OnPropertyChanged_( "Text" );
                TextBlockVisibility = Visibility.Visible;
                TextBoxVisibility = Visibility.Collapsed;
                e.Handled = true;
            } // if
        } // OnKeyDown_
        #endregion

        #region Functions
        private void ShowTextBox_()
        {
            TextBlockVisibility = Visibility.Collapsed;
            TextBoxVisibility = Visibility.Visible;
            // Captured from the box before any typing, so Escape and empty commits have this value
            // to return to.
            m_previousString = String.Copy( EditingTextBox.Text );
            EditingTextBox.Focus();
        } // ShowTextBox_

        private void CommitEdit_( String newText )
        {
            if (newText.Length == 0) // Empty text keeps the previous value
            {
                Text = String.Copy( m_previousString );
            } // if
            else
            {
                Text = newText;
            } // else

            // Raised in addition to the dependency property change, for subscribers to this
            // control's PropertyChanged event.
            OnPropertyChanged_( "Text" );
            TextBlockVisibility = Visibility.Visible;
            TextBoxVisibility = Visibility.Collapsed;
        } // CommitEdit_
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged_( String propertyName )
        {
            // Nothing is raised when no handler is subscribed.
            PropertyChanged?.Invoke( sender: this, e: new PropertyChangedEventArgs( propertyName ) );
        } // OnPropertyChanged_
        #endregion
    } // Class
} // Namespace
