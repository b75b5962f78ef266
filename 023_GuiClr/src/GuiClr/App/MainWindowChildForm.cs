/*
 * Base form for windows owned by the main view window's parent form. On construction each form
 * becomes owned by that form, is centred on it, follows it when it is restored from minimized, and
 * joins a static list of live child forms. Dispose removes the owner subscription and the list
 * entry, so a constructed form stays in the list until it is disposed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GuiClr.App
{
    public class MainWindowChildForm : Form
    {
        public MainWindowChildForm()
            : base()
        {
            m_bOwnerMinimized = false;

            try
            {

                // If setup fails partway, Dispose runs Destruct_ to undo any subscription and list
                // entry before the exception is rethrown.
                Construct_();
            }
            catch
            {
                Dispose();
                throw;
            }
        }


        static readonly List<MainWindowChildForm> ms_formList = new List<MainWindowChildForm>();

        public static List<MainWindowChildForm> FormList
        {
            get { return ms_formList; }
        }

        void Construct_()
        {
            ViewWindow pMainView = GuiManager.Instance.MainViewWindow;
            if (pMainView != null)
            {
                Form pParentForm = pMainView.ParentForm;
                if (pParentForm != null)
                {
                    Owner = pParentForm;
                    GuiClr.Layout.CenterFormOnOwner(this);
                    pParentForm.Resize += OnOwnerResize_;
                    m_bOwnerMinimized = pParentForm.WindowState == FormWindowState.Minimized;
                }
            }

            ms_formList.Add(this);
        }

        void Destruct_()
        {
            if (Owner != null)
            {
                Owner.Resize -= OnOwnerResize_;
            }

            ms_formList.Remove(this);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnShown(EventArgs e)
        {
            // Walks up the ownership chain from the active form. This form activates itself only
            // when its owner is the active form or one of that form's owners; otherwise it stays
            // inactive, as ShowWithoutActivation requests.
            Form pActive = Form.ActiveForm;
            while (pActive != null)
            {
                if (pActive == Owner)
                {
                    Activate();
                }
                pActive = pActive.Owner;
            } 

            GuiClr.Layout.CenterFormOnOwner(this);
        }

        private void OnOwnerResize_(object sender, EventArgs e)
        {
            bool bOwnerMinimized = Owner.WindowState == FormWindowState.Minimized;
            // Acts only on a change of state. For example, if the owner is minimized and then
            // restored to Normal, the flag is cleared and this form is restored.
            if (bOwnerMinimized != m_bOwnerMinimized)
            {
                m_bOwnerMinimized = bOwnerMinimized;

                if (!bOwnerMinimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        bool m_bOwnerMinimized;
    }
}
