/*
 * A client-only setup page with OK and Cancel buttons and a duplex group containing full and half
 * duplex checkboxes. Each checkbox's checked handler clears the other, which keeps the two
 * exclusive. Validation always passes. Disposal clears the page's controls, then frees the base
 * page, the client system handle and the checkboxes through nested finally blocks.
 */
#region

using System.Drawing;

using GuiClr.Base.Helpers;

using GuiClr.Base.Controls;

using NativeHandles;

#endregion

namespace GuiClr.Client.SetupWindows;

internal class ClientMicrophoneSetupPage : SetupPage
{
    private readonly System.Windows.Forms.GroupBox m_duplexGroupBox;
    private readonly CheckBox m_fullDuplexCheckbox;
    private readonly CheckBox m_halfDuplexCheckbox;
    private readonly ClientSystemHandle m_pClientSystemVC;

    private void Destruct_()
    {
        Controls.Clear();
    }

    public static bool IsAvailable(ref SetupAvailabilityInfo_t info)
    {
        // The page is available only when the client bit is set in targetType.
        return (info.targetType & SetupTargetType_t.client) == SetupTargetType_t.client;
    }

    public static Image GetImage()
    {
        return ResourceLoader.GetBitmap("AudioInput") ?? null;
    }

    protected override bool Validate_()
    {
        return true;
    }

    private void Construct_()
    {
        SetupButtons = SetupButton_t.ok | SetupButton_t.cancel;
    }

    /// <summary>
    /// Checking one mode unchecks the other, so at most one stays checked.
    /// </summary>
    private void OnFullDuplexChecked_()
    {
        m_halfDuplexCheckbox.Checked = false;
    }

    private void OnHalfDuplexChecked_()
    {
        m_fullDuplexCheckbox.Checked = false;
    }

    protected override void Dispose(bool b)
    {
        if (b)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        m_pClientSystemVC.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_halfDuplexCheckbox.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_fullDuplexCheckbox.Dispose();
                            }
                            finally
                            {
                                m_duplexGroupBox.Dispose();
                            }
                        }
                    }
                }
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
