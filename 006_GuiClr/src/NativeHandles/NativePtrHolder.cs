/*
 * Owns a native Eagle.NativeWordP pointer with its deleter. Dispose and Destruct_ both call Clear,
 * and GetRef lends out the raw pointer while the holder keeps ownership.
 */
using System;
using System.Windows.Forms;
using CmnClient;
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using GuiClr.Maps;
using GuiClr.Client.SetupWindows;
using SetupDevice = CmnClient.Devices.Device;
using Eagle;

namespace NativeHandles
{
internal partial class NativePtrHolder : IDisposable
{
   unsafe private Eagle.NativeWordP* pNative;
   unsafe private IAutoNativePtrDeleter* m_pDeleter;

   private void Destruct_() {
      Clear();
   }

   public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
   }

   /// <summary>
   /// Clear runs the same way on both branches.
   /// </summary>
   protected virtual void Dispose( bool b ) {
      if( b ) {
         Clear();
      }
      else {
         Clear();
      }
   }

   unsafe public Eagle.NativeWordP* GetRef() {
      return pNative;
   }
}

} // NativeHandles
