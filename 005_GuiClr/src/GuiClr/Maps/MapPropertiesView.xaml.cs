using System.Windows.Controls;

namespace GuiClr.Maps
{
    #region Public classes

    /// <summary>
    /// Interaction logic for MapPropertiesView.xaml
    /// </summary>
    public partial class MapPropertiesView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Builds the controls declared in the markup, including the internal location expander.
        /// </summary>
        public MapPropertiesView()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}

#endregion Public classes
