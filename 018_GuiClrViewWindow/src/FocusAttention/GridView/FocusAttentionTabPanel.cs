/*
 * Hosts the Focus Attention view as a tab bound to a view model. Construction attaches the tab to
 * the view model, activation changes are forwarded to it, and disposal detaches it and clears the
 * view's data context. The tab shows no system tree or toolbar.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.ViewWindow;
using Localization = EagleClr.Localization;

#endregion

namespace GuiClr.ViewWindow.FocusAttention.GridView {
    public class FocusAttentionTabPanel : TabPanel {
        FocusAttentionView m_view;
        IFocusAttentionViewModel m_viewModel;

        bool m_isDisposed;

        public FocusAttentionTabPanel(IFocusAttentionViewModel viewModel) : base(null, null) {
            m_viewModel = viewModel;
            Text = (string)Localization.GetString("FocusAttentionTabTitle");
            Category = DataTrackingCategories.FocusAttention;
            m_view = new FocusAttentionView();
            m_view.DataContext = viewModel;
            // Registration with the view model is paired with DettachPanel in Dispose.
            viewModel.AttachPanel(this);
        }

        public override FrameworkElement TabContent => m_view;

        public override bool ShowSystemTree => false;

        public override FrameworkElement ToolbarContent => null;

        /// <summary>
        /// Asks ClusterOps about the two Focus Attention privileges together, with a null second
        /// argument.
        /// </summary>
        public bool CanViewFocusAttention => ClusterOps.CheckIfAnyAuthenticatedServersSupportPrivileges(new List<Privilege> { Privilege.FocusAttention, Privilege.FocusAttentionIPCameras }, null);

        public override void Close() {
            base.Close();
            Dispose();
        }

        protected override void OnActiveChanged_() {
            base.OnActiveChanged_();

            // When the tab loses focus, the view model is told and the method returns before
            // ActivateTab.
            if (!Active) {
                m_viewModel?.InactiveTab();
               return;
            }

            m_viewModel?.ActivateTab();
        }

        #region IDisposable and co
        public override void Dispose() {
            if (!m_isDisposed) {
                // The flag is set before calling Close because Close calls Dispose again; the flag
                // makes that nested call do nothing.
                m_isDisposed = true;
                if (m_viewModel != null) {
                    // The data context is cleared before detaching, so the view stops binding to
                    // the view model it is leaving.
                    m_view.DataContext = null;
                    m_viewModel.DettachPanel(this);
                    m_viewModel = null;
                }

                Close();
                base.Dispose();
            }
        }
        #endregion IDisposable and co


    }
}
