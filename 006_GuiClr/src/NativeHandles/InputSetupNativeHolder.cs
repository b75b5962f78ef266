/*
 * Owns a native InputSetupPageNativeImpl pointer together with its deleter. Dispose and Destruct_
 * both end in Clear, which frees them once, and GetRef lends out the raw pointer while the holder
 * keeps ownership.
 */
using System;
using System.Windows.Forms;
using CmnClient;
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using GuiClr.Maps;
using GuiClr.Client.SetupWindows;
using CmnClient.Input;
using Eagle;

namespace NativeHandles
{
internal partial class InputSetupNativeHolder : IDisposable
{
   unsafe private GuiClr.Client.SetupWindows.InputSetupPageNativeImpl* pNative;
   unsafe private IAutoNativePtrDeleter* m_pDeleter;

   /// <summary>
   /// Frees the held native object and its deleter once; later calls find nothing to free.
   /// </summary>
   private unsafe void Clear()
   {
       Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
   }

   private void Destruct_() {
      Clear();
   }

   public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
   }

   /// <summary>
   /// Both branches do the same release, so the result is the same whichever path disposes.
   /// </summary>
   protected virtual void Dispose( bool b ) {
      if( b ) {
         Clear();
      }
      else {
         Clear();
      }
   }

   unsafe public GuiClr.Client.SetupWindows.InputSetupPageNativeImpl* GetRef() {
      return pNative;
   }
}

} // NativeHandles
