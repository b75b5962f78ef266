/*
 * Builds a client-wide settings page with three groups of controls: general display options,
 * automatic login, and connection speed. Click and checked-changed handlers keep dependent
 * controls consistent. The speed number box is usable only while the non-LAN option is picked. The
 * full-screen option is usable only while layout saving is on. The name and password fields are
 * usable only while automatic login with Galrarel is chosen. The page shows OK and Cancel buttons,
 * is offered only for targets that include the client type, and on disposal releases every control
 * it owns plus a client system handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.App;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.ControlTemplates;

using NativeHandles;

using GuiClr.Client.Controls;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.SetupWindows
{

/// <summary>
/// Setup page whose child controls are all created as readonly field initializers, so each one
/// exists for the whole life of the page and is disposed explicitly, one by one, in the Dispose
/// override.
/// </summary>
internal class GeneralClientSetupPage : SetupPage
{
    /////////////////////////////////////////////////////////////////////////////////

    private readonly GroupBox m_generalGroupBox = new System.Windows.Forms.GroupBox();
    /// <summary>
    /// Layout saving gates the full-screen option: OnSaveViewLayoutCheckedChanged_ disables and
    /// clears m_openFullScreen whenever this box is unchecked.
    /// </summary>
    private readonly GuiClr.Base.Controls.CheckBox m_saveViewLayout = new GuiClr.Base.Controls.CheckBox();
    /// <summary>
    /// Enabled only while m_saveViewLayout is checked, and its checked state is forced off when
    /// layout saving is turned off.
    /// </summary>
    private readonly GuiClr.Base.Controls.CheckBox m_openFullScreen = new GuiClr.Base.Controls.CheckBox();
    private readonly GuiClr.Base.Controls.CheckBox m_displayNotifications = new GuiClr.Base.Controls.CheckBox();
    private readonly Label m_cycleDwellTimeLabel = new System.Windows.Forms.Label();
    private readonly NumericUpDown m_cycleDwellTime = new System.Windows.Forms.NumericUpDown();
    private readonly Label m_cycleDwellTimeSuffix = new System.Windows.Forms.Label();
    private readonly Label m_localeLabel = new System.Windows.Forms.Label();
    private readonly NativeMappedComboBox m_localeComboBox = new NativeMappedComboBox();

    private readonly GroupBox m_autoLoginGroupBox = new System.Windows.Forms.GroupBox();
    /// <summary>
    /// Master switch for automatic login; UpdateAutoLoginControls_ enables the Windows and Galrarel
    /// choices only while it is checked.
    /// </summary>
    private readonly GuiClr.Base.Controls.CheckBox m_autoLogin = new GuiClr.Base.Controls.CheckBox();
    /// <summary>
    /// Forms an exclusive pair with m_autoLoginGalrarel, kept by the two click handlers; while this
    /// one is checked the name and password fields stay disabled.
    /// </summary>
    private readonly GuiClr.Base.Controls.CheckBox m_autoLoginWindows = new GuiClr.Base.Controls.CheckBox();
    /// <summary>
    /// The only login choice that enables the name and password fields, and only together with
    /// m_autoLogin.
    /// </summary>
    private readonly GuiClr.Base.Controls.CheckBox m_autoLoginGalrarel = new GuiClr.Base.Controls.CheckBox();
    private readonly Label m_autoLoginNameLabel = new System.Windows.Forms.Label();
    private readonly TextBox m_autoLoginName = new System.Windows.Forms.TextBox();
    private readonly Label m_autoLoginPasswordLabel = new System.Windows.Forms.Label();
    /// <summary>
    /// Disabled unless automatic login is on and Galrarel is the chosen method; the same flag
    /// drives the name field and both labels.
    /// </summary>
    private readonly TextBox m_autoLoginPassword = new System.Windows.Forms.TextBox();

    private readonly GroupBox m_speedGroupBox = new System.Windows.Forms.GroupBox();
    /// <summary>
    /// Both speed radio buttons are set explicitly by their click handlers, which also toggle
    /// whether m_speedOther accepts input.
    /// </summary>
    private readonly RadioButton m_speedButtonLan = new System.Windows.Forms.RadioButton();
    private readonly RadioButton m_speedButtonOther = new System.Windows.Forms.RadioButton();
    /// <summary>
    /// Enabled only after m_speedButtonOther is clicked, and disabled again after m_speedButtonLan
    /// is clicked.
    /// </summary>
    private readonly NumericUpDown m_speedOther = new System.Windows.Forms.NumericUpDown();
    private readonly Label m_speedOtherPostLabel = new System.Windows.Forms.Label();

    private UserRightsVC m_pUserRightsVC;
    /// <summary>
    /// Created with the page and disposed first among the owned objects when Dispose runs with
    /// true.
    /// </summary>
    private readonly ClientSystemHandle m_pClientSystemVC = new ClientSystemHandle();

    /////////////////////////////////////////////////////////////////////////////////

    public static bool IsAvailable(ref SetupAvailabilityInfo_t info)
    {
        // Masks the target type with the client flag, so the result is true whenever that bit is
        // set, whatever other flags are combined with it. A target made of the client flag alone
        // qualifies, and so does one that also carries other flags. A target without the client
        // bit yields false.
        return ((info.targetType & SetupTargetType_t.client) == SetupTargetType_t.client);
    }

    /////////////////////////////////////////////////////////////////////////////////

    public static System.Drawing.Image GetImage()
    {
        // Looks the picture up by resource key, so the page's icon depends only on that key being
        // present in the loaded resources.
        return ResourceLoader.GetBitmap("ClientLarge");
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void Construct_()
    {
        // Combines the flags with bitwise OR, so the page shows exactly the OK and Cancel buttons.
        SetupButtons = SetupButton_t.ok | SetupButton_t.cancel;
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void Destruct_()
    {
        // Empties the page's child control collection before the base disposal runs, detaching the
        // children so that the explicit Dispose calls below are what release each control.
        Controls.Clear();
    }

    /////////////////////////////////////////////////////////////////////////////////

    protected override void Dispose(bool b)
    {
        // Disposal runs in a fixed order: detach the children, dispose the base, then, only when
        // called with true, dispose the handle and every control field. Each step sits in the
        // finally block of the step before it, so an exception thrown by any single Dispose call
        // does not stop the remaining objects from being released.
        try
        {
            Destruct_();
        }
        finally
        {
            try
            {
                base.Dispose(b);
            }
            finally
            {
                // When b is false the fields are left alone, and only the detaching and the base
                // disposal happen.
                if (b)
                {
                    try
                    {
                        // Released before any of the controls.
                        m_pClientSystemVC.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // Controls are disposed in reverse order of their field declarations,
                            // from the speed group back to the general group box.
                            m_speedOtherPostLabel.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_speedOther.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_speedButtonOther.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_speedButtonLan.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_speedGroupBox.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_autoLoginPassword.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_autoLoginPasswordLabel.Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        m_autoLoginName.Dispose();
                                                    }
                                                    finally
                                                    {
                                                        try
                                                        {
                                                            m_autoLoginNameLabel.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            try
                                                            {
                                                                m_autoLoginGalrarel.Dispose();
                                                            }
                                                            finally
                                                            {
                                                                try
                                                                {
                                                                    m_autoLoginWindows.Dispose();
                                                                }
                                                                finally
                                                                {
                                                                    try
                                                                    {
                                                                        m_autoLogin.Dispose();
                                                                    }
                                                                    finally
                                                                    {
                                                                        try
                                                                        {
                                                                            m_autoLoginGroupBox.Dispose();
                                                                        }
                                                                        finally
                                                                        {
                                                                            try
                                                                            {
                                                                                m_localeComboBox.Dispose();
                                                                            }
                                                                            finally
                                                                            {
                                                                                try
                                                                                {
                                                                                    m_localeLabel.Dispose();
                                                                                }
                                                                                finally
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        m_cycleDwellTimeSuffix.Dispose();
                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            m_cycleDwellTime.Dispose();
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                            try
                                                                                            {
                                                                                                m_cycleDwellTimeLabel.Dispose();
                                                                                            }
                                                                                            finally
                                                                                            {
                                                                                                try
                                                                                                {
                                                                                                    m_displayNotifications.Dispose();
                                                                                                }
                                                                                                finally
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        m_openFullScreen.Dispose();
                                                                                                    }
                                                                                                    finally
                                                                                                    {
                                                                                                        try
                                                                                                        {
                                                                                                            m_saveViewLayout.Dispose();
                                                                                                        }
                                                                                                        finally
                                                                                                        {
                                                                                                            // Last in the chain, and still reached if every
                                                                                                            // earlier Dispose call threw.
                                                                                                            m_generalGroupBox.Dispose();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnSpeedButtonLanClick_(object sender, System.EventArgs e)
    {
        // Sets both buttons, so after the click LAN is checked and Other is not. It also disables
        // m_speedOther, so the custom speed can't be edited while LAN is chosen.
        m_speedButtonLan.Checked = true;
        m_speedButtonOther.Checked = false;
        m_speedOther.Enabled = false;
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnSpeedButtonOtherClick_(object sender, System.EventArgs e)
    {
        // Mirror of the LAN handler: checks Other, unchecks LAN and enables m_speedOther. The
        // number box keeps whatever value it held while it was disabled.
        m_speedButtonLan.Checked = false;
        m_speedButtonOther.Checked = true;
        m_speedOther.Enabled = true;
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnAutoLoginCheckedChanged_()
    {
        // Any change to the master switch re-derives every dependent control state, both the
        // method choices and the name and password fields.
        UpdateAutoLoginControls_();
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnAutoLoginWindowsClick_()
    {
        // Windows and Galrarel login act as a two-way exclusive choice built from check boxes.
        // Clicking either one forces the other off, and the dependent fields are then refreshed.
        m_autoLoginWindows.Checked = true;
        m_autoLoginGalrarel.Checked = false;
        // Refreshes only after both checks are set, so the name and password fields follow the
        // final state of the pair.
        UpdateAutoLoginControls_();
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnAutoLoginGalrarelClick_()
    {
        // Mirror of the Windows handler; when it runs with m_autoLogin checked, the name, the
        // password and their labels become enabled.
        m_autoLoginWindows.Checked = false;
        m_autoLoginGalrarel.Checked = true;
        UpdateAutoLoginControls_();
    }

    /////////////////////////////////////////////////////////////////////////////////

    private void OnSaveViewLayoutCheckedChanged_()
    {
        //If the save layout box is unchecked, uncheck and disable the open fullscreen
        //box.
        m_openFullScreen.Enabled = m_saveViewLayout.Checked;
        // Clearing happens only on the off transition. Checking layout saving again re-enables
        // m_openFullScreen but leaves it unchecked, so the earlier full-screen choice is not
        // restored.
        if (!m_saveViewLayout.Checked)
        {
            m_openFullScreen.Checked = false;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////
    
    private void UpdateAutoLoginControls_()
    {
        // The method choices follow the master switch, but their checked states are left
        // untouched, so turning automatic login off and on again keeps the method chosen before.
        m_autoLoginWindows.Enabled = m_autoLogin.Checked;
        m_autoLoginGalrarel.Enabled = m_autoLogin.Checked;

        // Name and password apply only to Galrarel login and only while automatic login is on.
        // Windows login needs neither.
        bool bEnableCrud =
            m_autoLogin.Checked &&
            m_autoLoginGalrarel.Checked;

        // Worked cases: m_autoLogin on with Galrarel checked gives true and enables all four.
        // m_autoLogin off gives false even if Galrarel is still checked. m_autoLogin on with
        // Windows checked also gives false.
        m_autoLoginNameLabel.Enabled = bEnableCrud;
        m_autoLoginName.Enabled = bEnableCrud;
        m_autoLoginPasswordLabel.Enabled = bEnableCrud;
        m_autoLoginPassword.Enabled = bEnableCrud;
    }

    /////////////////////////////////////////////////////////////////////////////////

}

}
