/*
 * Modal window for managing servers: a list with add, edit and remove buttons, plus title, info,
 * error and unselected labels. It handles NewServerList from the client system view control and
 * detaches that handler in Destruct_ during disposal. Changing the list selection refreshes the
 * shown details through UpdateSelectedInfo_. Add opens a nested modal add dialog.
 */
using System;
using System.Windows.Forms;
using NativeBridge;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class ServerMgmtForm
/////////////////////////////////////////////////////////////////////////////////

public partial class ServerMgmtForm : Form
{
    private readonly System.Windows.Forms.ListView m_list;
    private readonly System.Windows.Forms.ImageList m_imageList;
    private readonly GuiClr.Base.Controls.Button m_addButton;
    private readonly GuiClr.Base.Controls.Button m_editButton;
    private readonly GuiClr.Base.Controls.Button m_removeButton;
    private readonly GuiClr.Base.Controls.Label m_titleLabel;
    private readonly GuiClr.Base.Controls.Label m_infoLabel;
    private readonly GuiClr.Base.Controls.Label m_errorLabel;
    private readonly GuiClr.Base.Controls.Label m_unselectedLabel;
    private readonly System.Windows.Forms.Button m_closeButton;
    private readonly ClientSystemVcHolder m_pClientSystemVC;

    private void Destruct_()
    {
        // Detaching stops the view control from calling OnNewServerList_ on a disposed form.
        m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
    }

    private void OnAddButtonClick_(Object sender,
                                   System.Windows.Forms.MouseEventArgs e)
    {
        // The nested dialog blocks this one until it closes, and the using block disposes it
        // afterwards.
        using (ServerAddForm pForm = new ServerAddForm())
        {
            pForm.ShowDialog();
        }
    }

    private void OnSelectedIndexChanged_(Object sender,
                                         System.EventArgs e)
    {
        UpdateSelectedInfo_();
    }

    private void OnCloseButtonClick_(Object sender,
                                     System.EventArgs e)
    {
        // Setting DialogResult on a modal form ends ShowDialog and hides the form; the caller's
        // using block then disposes it.
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                // base disposal comes first, then the view control holder and each child control;
                // finally runs all of these even if Destruct_ throws.
                base.Dispose(true);

                m_pClientSystemVC.Dispose();
                m_closeButton.Dispose();
                m_unselectedLabel.Dispose();
                m_errorLabel.Dispose();
                m_infoLabel.Dispose();
                m_titleLabel.Dispose();
                m_removeButton.Dispose();
                m_editButton.Dispose();
                m_addButton.Dispose();
                m_imageList.Dispose();
                m_list.Dispose();
            }
        }
        else
        {
            // The finalizer path touches no managed fields, because those objects may already have
            // been finalized.
            base.Dispose(false);
        }
    }
} // end of ServerMgmtForm
} // end of GuiClr.Forms
