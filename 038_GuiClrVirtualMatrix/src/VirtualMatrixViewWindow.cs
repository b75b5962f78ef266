/*
 * A WPF view window that lets the user edit the logical ID of its first view panel. The edited
 * text lives in LogicalId, which both the bound UI and panel change events write. The
 * UpdateMonitor command parses that text, rejects an ID already held by another saved view in the
 * primary cluster, then assigns it to the first panel and saves it. Init must run once the panels
 * exist so that their ID changes flow back into the shown text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Controls;
using GuiClr.SavedViews;
using GuiClr.ViewWindow;
using Localization = EagleClr.Localization;


namespace GuiClr.VirtualMatrix
{
    public class VirtualMatrixViewWindow : ViewWindow.ViewWindow
    {
        private VirtualMatrixViewWindowUI m_ui;
        private bool m_canShowLoginPanel;
        /// <summary>
        /// Starts as the localized "not set" text, so UpdateMonitor rejects it as unparsable until
        /// a number is entered.
        /// </summary>
        private string m_pendingLogicalId = Localization.GetString("LogicalIdNotSet");

        public VirtualMatrixViewWindow()
            : base(LoginMode.None, true)
        {
            m_ui = new VirtualMatrixViewWindowUI
            {
                DataContext = this
            };
        }

        public override FrameworkElement UI => m_ui;

        public  void Init()
        {

            foreach (IViewPanel i in ViewPanels)
                i.LogicalIdChanged += OnPanelLogicalIdChanged;

        }

        /// <summary>
        /// A new Command is built on each read of this property.
        /// </summary>
        public ICommand UpdateMonitor
            => new Command(() =>
            {
                // gather list of existing saved views
                List<ISavedViewInfo> savedViews = new List<ISavedViewInfo>(
                    GuiManager.Instance.SystemCatalog.GetClusterSavedViews(GuiManager.Instance
                        .PrimaryClusterGid));

                // The typed id is checked before the saved views, so it is the one stored even
                // when the cluster has no saved views yet.
                uint id;
                if (!uint.TryParse(m_pendingLogicalId, out id))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("IllegalLogicalId") %
                                                      m_pendingLogicalId);
                    // On rejection the shown text goes back to the first panel's current ID.
                    LogicalId = ViewPanels.ElementAt(0).LogicalId.ToString();
                    return;
                }
                // A match on the first panel's own ID is allowed, so saving an unchanged ID
                // passes.
                foreach (SavedViewInfo savedView in
                    savedViews.Cast<SavedViewInfo>())
                    if (savedView.LogicalId == id &&
                             id != ViewPanels.ElementAt(0).LogicalId)
                    {
                        DialogManager.ShowModalMessageBox(Localization.GetString("LogicalIdNotAvailable") %
                                                          m_pendingLogicalId);
                        LogicalId = ViewPanels.ElementAt(0).LogicalId.ToString();
                        return;
                    }

                // This is reached only if no other saved view holds the ID. Only the first
                // panel receives the ID and is saved.
                ViewPanels.ElementAt(0).LogicalId = id;
                LogicalId = id.ToString();
                ViewPanels.ElementAt(0).Save(false);
         
            });

        public string LogicalId
        {
            get => m_pendingLogicalId;
            set
            {
                uint id;
                // A failed parse leaves id at 0, so non-numeric text other than "" is kept as
                // typed.
                uint.TryParse(value, out id);
                // uint.MaxValue - 1 (4294967294) and the empty string both show the localized "not
                // set" text.
                if (id == uint.MaxValue - 1 || value == "")
                {
                    m_pendingLogicalId = Localization.GetString("LogicalIdNotSet");
                }
                else
                {
                    m_pendingLogicalId = value;
                }
                RaisePropertyChanged_("LogicalId");
            }
        }


        /// <summary>
        /// Hooked to every panel in Init, so a change on any panel, not only the first, replaces
        /// the shown text through the setter's rules.
        /// </summary>
        public void OnPanelLogicalIdChanged(uint logicalId)
        {
            LogicalId = logicalId.ToString();
        }



    }
}
