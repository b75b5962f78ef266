/*
 * Holds an email address being entered and, through SaveCommand, checks it before asking its host
 * to close. Save raises RequestClose with true when the address matches. Otherwise it shows an
 * information message box and leaves the dialog open.
 */
using System.Text.RegularExpressions;
using GuiClr.Controls;
using GuiClr.App;
using EagleClr;

namespace GuiClr.ViewWindow
{
  public class EmailAddress : IClosable
  {
    public EmailAddress()
    {
      m_saveCommand = new Command(Save);
    }

    public string Address
    {
      get
      {
        return m_address;
      }

      set
      {
        m_address = value;
      }
    }

    public void Save()
    {
      var regex = new Regex(k_emailRegex);
      if (!regex.IsMatch(m_address))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("EmailSetupInvalidEmailError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Information);
        return;
      }

      RequestClose?.Invoke(true);
    }

    public event BoolHandler RequestClose;

    public void Closed()
    {
    }

    public Command SaveCommand
    {
      get
      {
        return m_saveCommand;
      }
    }

    #region Class Fields

    private Command m_saveCommand;
    /// <summary>
    /// Matches any single-line text with an '@' anywhere, including '@' alone.
    /// </summary>
    private const string k_emailRegex = @"^.*@.*$";
    private string m_address = string.Empty;

    #endregion
  }
}
