/*
 * Provides the archive setup panel as a WPF user control, alongside a dependency object that
 * exposes localized text about resetting an archive. The panel only loads its XAML when created.
 * ArchiveResetControl records its creation time and builds its description once, in its
 * constructor, from two localized strings.
 */
namespace GuiClr.Setup
{
    #region - - Imports - -
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using EagleCs;
    using EagleClr;
    using GuiClr.Controls;
    using Localization = EagleClr.Localization;
    #endregion

    /// <summary>
    /// The UI interface code for the seting up of archives.
    /// </summary>
    public partial class ArchiveSetupPanelUI : UserControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ArchiveSetupPanelUI()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// A simple control to deal with questions about archive reset.
    /// </summary>
    public class ArchiveResetControl : DependencyObject, IClosable
    {
        #region Dependency properties
        /// <summary>
        /// Registered with a null default, which the constructor replaces, so a binding to
        /// ResetDescriptionString shows the combined text.
        /// </summary>
        public static readonly DependencyProperty ResetDescriptionStringProperty = DependencyProperty.Register(
            "ResetDescriptionString", typeof(string), typeof(ArchiveResetControl),
            new UIPropertyMetadata(null));
        #endregion

        public ArchiveResetControl()
        {
            StartTime = DateTime.Now;
            // Sets the description during construction, so a new instance already carries text.
            SetResetDescription_();
        }

        public TimeRange TimeRange { get; set; }

        public DateTime StartTime { get; set; }

        private void SetResetDescription_()
        {
            string msg = (string)Localization.GetString("ArchiveSetupPageCursorResetExplained");
            // The second string is appended directly after the first, with no separator between
            // them.
            msg += (string)Localization.GetString("ArchiveSetupPageCursorResetStart");

            ResetDescriptionString = msg;
        }

        public string ResetDescriptionString
        {
            get { return (string)GetValue(ResetDescriptionStringProperty); }
            set { SetValue(ResetDescriptionStringProperty, value); }
        }

        #region IClosable
        public event BoolHandler RequestClose;
        /// <summary>
        /// Does nothing here; because it is virtual, a subclass can override it to react to
        /// closing.
        /// </summary>
        public virtual void Closed() { }
        #endregion

    }
}
