/*
 * Scheduler setup page: it owns a SchedulerVC view control and builds the template list, template
 * editor and week-default controls around it. AddControls_ registers the view control first and
 * then creates the child controls, because CreateControls_ hands that view control to the template
 * and week controls. It then subscribes to the view control's template events and runs both
 * handlers once, so the page shows the current state before any event fires. Server selection is
 * passed on to the view control and the template editor. Disposal unsubscribes and frees the child
 * controls before the base page is disposed.
 */
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base;
using NativeHandles;
using GuiClr.Client.ViewControls;
using GuiClr.Base.Helpers;
using Button = System.Windows.Forms.Button;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace GuiClr.Client.SetupWindows
{
    internal partial class SchedulerForm : SetupPage
    {
        #region Construction

        /// <summary>
        /// Only OK and Cancel are shown on this page; the two flags are combined with bitwise OR.
        /// </summary>
        private void Construct_()
        {
            SetupButtons = SetupButton_t.cancel | SetupButton_t.ok;
        }

        #endregion

        #region Publics

        public SchedulerForm()
        {
            // If Construct_ throws, the finally block disposes the base page, because the caller
            // never receives the object and cannot dispose it; base.Dispose is called directly, so
            // Destruct_ is skipped.
            bool bConstructed = false;
            try
            {
                Construct_();
                bConstructed = true;
            }
            finally
            {
                if(!bConstructed)
                    base.Dispose(true);
            }
        }

        private void Destruct_()
        {
            // Unsubscribing first stops the view control from calling back into this page while
            // its controls are being disposed.
            m_pSchedulerVC.TemplatesChanged -= OnTemplatesChanged_;
            m_pSchedulerVC.SelectedTemplateChanged -= OnSelectedTemplateChanged_;

            // Each control is disposed and then nulled, so a second Destruct_ call (a repeated
            // Dispose) skips what is already gone.
            if (m_pTemplateControl != null) m_pTemplateControl.Dispose();
            m_pTemplateControl = null;
            if (m_pDeviceWeekTemplates != null) m_pDeviceWeekTemplates.Dispose();
            m_pDeviceWeekTemplates = null;
            if (m_pWeekDefaultGroupBox != null) m_pWeekDefaultGroupBox.Dispose();
            m_pWeekDefaultGroupBox = null;
            if (m_pTemplateGroupBox != null) m_pTemplateGroupBox.Dispose();
            m_pTemplateGroupBox = null;
            if (m_pTemplateListView != null) m_pTemplateListView.Dispose();
            m_pTemplateListView = null;
            if (m_pAddTemplateButton != null) m_pAddTemplateButton.Dispose();
            m_pAddTemplateButton = null;
            if (m_pDeleteTemplateButton != null) m_pDeleteTemplateButton.Dispose();
            m_pDeleteTemplateButton = null;
            if (m_pRenameTemplateButton != null) m_pRenameTemplateButton.Dispose();
            m_pRenameTemplateButton = null;
            if (m_pDividerPanel != null) m_pDividerPanel.Dispose();
            m_pDividerPanel = null;
        }

        public static System.Drawing.Image GetImage()
        {
            return ResourceLoader.GetBitmap("Scheduling");
        }

        protected override void AddControls_()
        {
            // The view control must exist before CreateControls_ runs, since that method passes it
            // to the template and week controls.
            m_pSchedulerVC = AddSchedulerVC(new SchedulerVC());
            
            CreateControls_();
            InitControls_();

            m_pSchedulerVC.TemplatesChanged += OnTemplatesChanged_;
            m_pSchedulerVC.SelectedTemplateChanged += OnSelectedTemplateChanged_;
            // The handlers are attached only after the controls exist, then each is run once by
            // hand to load the current templates and selection.
            OnTemplatesChanged_();
            OnSelectedTemplateChanged_();
        }

        protected override unsafe void OnSelectDeviceAndServer_()
        {
            // The view control and the template editor both receive the same selected server.
            m_pSchedulerVC.SelectServer(GetSelectedServer());
            m_pTemplateControl.SetServer(GetSelectedServer());

        }
        #endregion

        #region Controls

        private void CreateControls_()
        {
            // The reference raises the view control's reference count; the template control
            // receives that reference, while DeviceWeekTemplates gets the view control itself.
            SchedulerVCReference pVCReference = new SchedulerVCReference(m_pSchedulerVC);
            m_pTemplateControl = new SchedulerTemplateControl(pVCReference);
            m_pDeviceWeekTemplates = new DeviceWeekTemplates(m_pSchedulerVC);
            m_pWeekDefaultGroupBox = new GroupBox();
            m_pTemplateGroupBox = new GroupBox();
            m_pTemplateListView = new FlickerFreeListView();
            m_pAddTemplateButton = new Button();
            m_pDeleteTemplateButton = new Button();
            m_pRenameTemplateButton = new Button();
            m_pDividerPanel = new Control();
        }

        #endregion

        #region Events

        private void OnTemplateListBeforeLabelEdit_(object sender, LabelEditEventArgs e)
        {
            // Only the item stored in m_pEditableListViewItem may be renamed in place; an edit
            // started on any other item is cancelled.
            e.CancelEdit = m_pTemplateListView.Items[e.Item] != m_pEditableListViewItem;
        }

        private void OnTemplatesChanged_()
        {
            RefreshTemplates_();
        }

        #endregion

        #region Fields

        GroupBox m_pWeekDefaultGroupBox;
        DeviceWeekTemplates m_pDeviceWeekTemplates;

        SchedulerTemplateControl m_pTemplateControl;

        private SchedulerVC m_pSchedulerVC;

        private GroupBox m_pTemplateGroupBox;
        private FlickerFreeListView m_pTemplateListView;
        private Button m_pAddTemplateButton;
        private Button m_pDeleteTemplateButton;
        private Button m_pRenameTemplateButton;
        /// <summary>
        /// The one list item allowed to enter label edit; OnTemplateListBeforeLabelEdit_ compares
        /// items against it by reference.
        /// </summary>
        private ListViewItem m_pEditableListViewItem;
        private Control m_pDividerPanel;

        #endregion

        #region Disposal

        /// <summary>
        /// Disposing runs Destruct_ first and always reaches base.Dispose through finally, even when
        /// Destruct_ throws; the finalizer path only runs base.Dispose.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
