/*
 * Wraps printer and page settings from System.Drawing.Printing for binding. On construction it
 * takes the default printer, and that printer's default page when it is valid. The command opens a
 * Windows Forms print dialog seeded with the current printer name and then adopts the settings the
 * dialog holds. Page size and margins are given in whole millimetres, converted from the printing
 * API's hundredths of an inch.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions {
  using System;
  using System.Drawing.Printing;
  using System.Windows.Forms;
  using System.Windows.Input;

  public class PrinterSettings : ProxyBase {
    /// <summary>
    /// For example, a width of 827 hundredths of an inch gives 210.058, which Convert.ToUInt16
    /// rounds to 210 mm.
    /// </summary>
    private const float k_mmPerHundredthInch = 0.254f;

    private System.Drawing.Printing.PageSettings m_pageSettings;
    private string                               m_paperSize;
    private string                               m_printerName;
    private System.Drawing.Printing.PrinterSettings m_printerSettings;

    public PrinterSettings() {
      SetDefault_();
    }

    public bool IsValid {
      get {
        return (((m_printerSettings != null) && m_printerSettings.IsValid) ? (true) : (false));
      }
    }

    public ushort PageBottomMargin {
      get {
        // With no page settings the product is null, and Convert.ToUInt16 returns 0 for null.
        return Convert.ToUInt16(m_pageSettings?.HardMarginY * k_mmPerHundredthInch);
      }
    }

    public ushort PageHeight {
      get {
        return Convert.ToUInt16(m_pageSettings?.Bounds.Height * k_mmPerHundredthInch);
      }
    }

    public ushort PageLeftMargin {
      get {
        return Convert.ToUInt16(m_pageSettings?.HardMarginX * k_mmPerHundredthInch);
      }
    }

    /// <summary>
    /// Uses the same horizontal hard margin as the left side, so left and right always report the
    /// same value.
    /// </summary>
    public ushort PageRightMargin {
      get {
        return Convert.ToUInt16(m_pageSettings?.HardMarginX * k_mmPerHundredthInch);
      }
    }

    public ushort PageTopMargin {
      get {
        return Convert.ToUInt16(m_pageSettings?.HardMarginY * k_mmPerHundredthInch);
      }
    }

    public ushort PageWidth {
      get {
        return Convert.ToUInt16(m_pageSettings?.Bounds.Width * k_mmPerHundredthInch);
      }
    }

    public string PaperSize {
      get {
        return m_paperSize;
      }
      set {
        SetValue_(ref m_paperSize, value, () => PaperSize);
      }
    }

    public string PrinterName {
      get {
        return m_printerName;
      }
      set {
        SetValue_(ref m_printerName, value, () => PrinterName);
      }
    }

    public IntPtr GetHdevMode() {
      if (m_printerSettings == null) {
        return IntPtr.Zero;
      }
      // The printing API returns a newly allocated global memory handle, which the caller must
      // free.
      return m_printerSettings.GetHdevmode();
    }

    public IntPtr GetHdevNames() {
      if (m_printerSettings == null) {
        return IntPtr.Zero;
      }
      return m_printerSettings.GetHdevnames();
    }

    public ICommand PrinterSettingsCommand {
      get {
        // Each read creates a new Command bound to the dialog method.
        return new Command(PrinterSettings_);
      }
    }


    private void PrinterSettings_() {
      var                               pd           = new PrintDialog();
      if (m_printerSettings == null) {
        m_printerSettings = new System.Drawing.Printing.PrinterSettings();
      }
      // The dialog opens on the printer named in PrinterName, which may have been changed by
      // binding since the last read.
      m_printerSettings.PrinterName = m_printerName;
      pd.AllowCurrentPage           = false;
      pd.AllowPrintToFile           = false;
      pd.AllowSelection             = false;
      pd.AllowSomePages             = false;
      pd.UseEXDialog                = false;
      pd.PrinterSettings            = m_printerSettings;
      // The dialog result is not checked; the settings are read back after OK and after Cancel.
      pd.ShowDialog();

      m_printerSettings = pd.PrinterSettings;
      m_pageSettings    = m_printerSettings.DefaultPageSettings;
      PrinterName       = m_printerSettings.PrinterName;
      PaperSize         = m_pageSettings.PaperSize.PaperName;
    }

    private void SetDefault_() {
      if (m_printerSettings == null) {
        m_printerSettings = new System.Drawing.Printing.PrinterSettings();
      }
      // When no valid printer exists, the page settings stay null, so every dimension reads 0 and
      // the name and paper stay unset.
      if (m_printerSettings.IsValid == false) {
        return;
      }

      if (m_pageSettings==null) {
        m_pageSettings = m_printerSettings.DefaultPageSettings;
      }

      PrinterName = m_printerSettings.PrinterName;
      PaperSize   = m_pageSettings.PaperSize.PaperName;
    }
  }
}
