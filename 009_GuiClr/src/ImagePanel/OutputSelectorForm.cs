/*
 * Holds a label, a combo box and OK and Cancel buttons as read-only fields, and disposes them
 * along with the form.
 */
using System;
using GuiClr.Base.Controls;
using GuiClr.ControlTemplates;

namespace GuiClr.ImagePanel
{
   /// <summary>
   /// A Combobox form with OK and Cancel buttons
   /// </summary>
   class OutputSelectorForm : System.Windows.Forms.Form
   {
      protected override void Dispose
         (
         bool bDisposing
         )
         {
         // Child controls are disposed only on an explicit Dispose, because a finalizer must not
         // touch other managed objects.
         if( bDisposing )
            {
            try
               {
               base.Dispose(true);
               }
            finally
               {
               // The nested finally blocks dispose Cancel, OK, the combo box and then the label,
               // so each one is still disposed even if an earlier call throws.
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
                        m_comboBox.Dispose();
                        }
                     finally
                        {
                        m_label.Dispose();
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

      private readonly Label m_label;
      private readonly ComboBox m_comboBox;
      private readonly System.Windows.Forms.Button m_okButton;
      private readonly System.Windows.Forms.Button m_cancelButton;
   }
}
