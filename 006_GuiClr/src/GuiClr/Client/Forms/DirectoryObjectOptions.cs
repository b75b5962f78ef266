/*
 * A form holding five category tree views and OK and Cancel buttons. Its Dispose override releases
 * the base form first, then each held control in reverse of field declaration order.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Client.Forms
{
  using CategoryTreeView2 = GuiClr.ControlTemplates.CategoryTreeView2;

  internal class DirectoryObjectOptions : global::System.Windows.Forms.Form
  {
    private readonly CategoryTreeView2 m_scopeTypes;
    private readonly CategoryTreeView2 m_formatFlags;
    private readonly CategoryTreeView2 m_downFilters;
    private readonly CategoryTreeView2 m_upFilters;
    private readonly CategoryTreeView2 m_pickerOptions;
    private readonly global::System.Windows.Forms.Button m_okButton;
    private readonly global::System.Windows.Forms.Button m_cancelButton;

    /// <summary>
    /// Each Dispose call sits in the finally of the one before, so a throw in any of them still
    /// lets every later control be released. On the finalizer path (b false) only the base runs,
    /// since other managed objects must not be touched then.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          try
          {
            m_cancelButton.Dispose();
          }
          finally
          {
            try
            {
              m_okButton.Dispose();
            }
            finally
            {
              try
              {
                m_pickerOptions.Dispose();
              }
              finally
              {
                try
                {
                  m_upFilters.Dispose();
                }
                finally
                {
                  try
                  {
                    m_downFilters.Dispose();
                  }
                  finally
                  {
                    try
                    {
                      m_formatFlags.Dispose();
                    }
                    finally
                    {
                      m_scopeTypes.Dispose();
                    }
                  }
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
}
