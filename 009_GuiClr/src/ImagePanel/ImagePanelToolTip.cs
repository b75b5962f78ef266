/*
 * Wraps a native tooltip window and answers its window-from-point query with the parent control's
 * handle, so the tooltip treats that control as the window under the cursor; every other message
 * gets default handling.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.ImagePanel
{
/// <summary>
/// Native tooltip window that reports its parent control as the window under the cursor
/// </summary>
internal class ImagePanelToolTip : NativeWindow, IDisposable
   {
   /// <summary>
   /// The Win32 message number, WM_USER (0x0400) plus 16.
   /// </summary>
   private const int TTM_WINDOWFROMPOINT = 0x0400 + 16;

   ~ImagePanelToolTip()
      {
      Dispose(false);
      }

   protected override void WndProc
      (
      ref Message m
      )
      {
      if( m.Msg == TTM_WINDOWFROMPOINT )
         {
         IntPtr parentHandle = m_pParent.Handle;
         m.Result = parentHandle;
         }
      else
         {
         base.WndProc(ref m);
         }
      }

   protected virtual void Dispose
      (
      bool bDisposing
      )
      {
      // An explicit Dispose releases the native window handle through DestroyHandle.
      if( bDisposing )
         {
         DestroyHandle();
         }
      else
         {
         ((IDisposable)this).Dispose();
         }
      }

   public void Dispose()
      {
      Dispose(true);
      // The handle is already released, so the finalizer has no work left.
      GC.SuppressFinalize(this);
      }

   private Control m_pParent;
   }
}
