/*
 * Keeps at most one decompressor setup window open, held in a static field, and lets a menu item
 * and a toolbar button toggle it. Setting FormVisible to true builds the form, gives it an owner,
 * centres it and shows it. Setting it to false disposes the form. Disposal runs Destruct_, which
 * clears the static field and raises FormVisibleChanged, so closing the window the normal way also
 * reports the change. Apply stores the chosen bias and monochrome setting and greys itself out
 * until the monochrome box is clicked again.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class DecompressorSetupForm
/////////////////////////////////////////////////////////////////////////////////

public partial class DecompressorSetupForm : Form
{
    /// <summary>
    /// If Construct_ throws, the half-built form is disposed and the exception is rethrown.
    /// base.Dispose is called directly, which skips this class's override and so skips Destruct_:
    /// no FormVisibleChanged is raised for a form that was never shown.
    /// </summary>
    public DecompressorSetupForm()
    {
        try
        {
            Construct_();
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }

    /// <summary>
    /// Static, so a single subscription hears about whichever instance is current; it is raised
    /// after Show and again from Destruct_.
    /// </summary>
    public static event VoidHandler FormVisibleChanged;

    protected static void raise_FormVisibleChanged()
    {
        // Copied to a local so that a handler removed between the null test and the call can't
        // leave a null delegate to invoke.
        VoidHandler pFormVisibleChanged = FormVisibleChanged;

        if (pFormVisibleChanged != null)
        {
            pFormVisibleChanged();
        }
    }

    public static Boolean FormVisible
    {
        set
        {
            // Acts only when the requested state differs from the current one. Setting true twice
            // opens no second window, and setting false while hidden does nothing.
            if ((m_pForm != null) != value)
            {
                if (value)
                {
                    m_pForm       = new DecompressorSetupForm();
                    // Owning the form ties it to the main window's parent form, so it stays above
                    // that form and minimizes with it.
                    m_pForm.Owner = GuiClr.App.GuiManager.Instance.MainViewWindow.ParentForm;

                    GuiClr.Layout.CenterFormOnOwner(m_pForm);
                    m_pForm.Show();
                    // Raised after m_pForm is set, so listeners that read FormVisible see true.
                    raise_FormVisibleChanged();
                }
                else
                {
                    DecompressorSetupForm pForm = m_pForm;

                    if (pForm != null)
                    {
                        // Dispose runs Destruct_, which already nulls m_pForm and raises the
                        // event; the assignment below repeats the null.
                        pForm.Dispose();
                    }
                    m_pForm = null;
                }
            }
        }
        get
        {
            return m_pForm != null;
        }
    }

    private GuiClr.App.SystemVC m_pVC;

    private Int32 m_originalBias;
    private Boolean m_originalMono;

    private GuiClr.Base.Controls.Label m_pBiasLabel;
    private RadioButton m_pBiasMaxQuality;
    private RadioButton m_pBiasHighQuality;
    private RadioButton m_pBiasHighRate;
    private RadioButton m_pBiasMaxRate;
    private CheckBox m_pMonochrome;
    private Button m_pOkButton;
    private Button m_pCancelButton;
    private Button m_pApplyButton;
    private Button m_pRestoreDefaultsButton;

    /// <summary>
    /// The one open instance, or null when hidden; FormVisible is defined by whether this is null.
    /// </summary>
    private static DecompressorSetupForm m_pForm;

    private void Destruct_()
    {
        GuiClr.Base.Controls.Label pBiasLabel = m_pBiasLabel;

        if (pBiasLabel != null)
        {
            pBiasLabel.Dispose();
        }
        m_pBiasLabel = null;
        // Clearing here, not only in the setter, keeps FormVisible accurate when the user closes
        // the window directly.
        m_pForm = null;
        raise_FormVisibleChanged();
    }

    private void OnClickOk_(Object sender,
                            System.EventArgs e)
    {
        Close();
    }

    private void OnClickApply_(Object sender,
                               System.EventArgs e)
    {
        // The first checked radio button decides the stored value. If none is checked, the stored
        // bias keeps its previous value.
        if (m_pBiasMaxQuality.Checked)
        {
            m_originalBias = 0; // MaxQuality
        }
        else if (m_pBiasHighQuality.Checked)
        {
            m_originalBias = 1; // HighQuality
        }
        else if (m_pBiasHighRate.Checked)
        {
            m_originalBias = 2; // HighRate
        }
        else if (m_pBiasMaxRate.Checked)
        {
            m_originalBias = 3; // MaxRate
        }

        m_originalMono = m_pMonochrome.Checked;

        // Apply stays disabled until OnMonochromeClick_ enables it again.
        m_pApplyButton.Enabled = false;
    }

    private void OnMonochromeClick_(Object sender,
                                    System.EventArgs e)
    {
        // The monochrome choice reaches the view control at once, before Apply is pressed; Apply
        // only updates the stored values.
        m_pVC.Monochrome = m_pMonochrome.Checked;

        m_pApplyButton.Enabled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // finally makes sure base.Dispose still runs if Destruct_ throws.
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
            // The finalizer path skips Destruct_, so the static field and the event are left
            // untouched.
            base.Dispose(false);
        }
    }
} // end of DecompressorSetupForm

/////////////////////////////////////////////////////////////////////////////////
// class ShowDecompressorSetupFormMenuCommand
/////////////////////////////////////////////////////////////////////////////////

public class DecompressorSetupMenuItem : ToolStripMenuItem
{
    protected override void OnClick(System.EventArgs e)
    {
        // Toggles the shared form. The item's check mark follows only through
        // OnFormVisibleChanged_, which reads the static state.
        DecompressorSetupForm.FormVisible = !DecompressorSetupForm.FormVisible;

        base.OnClick(e);
    }

    protected void OnFormVisibleChanged_()
    {
        // Reads the static state rather than keeping its own flag, so the menu item and the button
        // agree no matter which one opened the form.
        Checked = DecompressorSetupForm.FormVisible;
    }
} // end of DecompressorSetupMenuItem

public class ShowDecompressorSetupFormMenuCommand : DecompressorSetupMenuItem
{
    public ShowDecompressorSetupFormMenuCommand()
    {
    }
} // end of ShowDecompressorSetupFormMenuCommand

/////////////////////////////////////////////////////////////////////////////////
// class ShowDecompressorSetupFormButtonCommand
/////////////////////////////////////////////////////////////////////////////////

public class DecompressorSetupButton : ToolStripButton
{
    protected override void OnClick(System.EventArgs e)
    {
        // Same toggle as the menu item, acting on the same static form.
        DecompressorSetupForm.FormVisible = !DecompressorSetupForm.FormVisible;

        base.OnClick(e);
    }

    protected void OnFormVisibleChanged_()
    {
        Checked = DecompressorSetupForm.FormVisible;
    }
} // end of DecompressorSetupButton

public class ShowDecompressorSetupFormButtonCommand : DecompressorSetupButton
{
    public ShowDecompressorSetupFormButtonCommand()
    {
    }
} // end of ShowDecompressorSetupFormButtonCommand
} // end of GuiClr.Forms
