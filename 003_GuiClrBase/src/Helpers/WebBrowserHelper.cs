/*
 * Hands the URL to Process.Start and ignores any exception it throws. It then resets the thread's
 * Win32 last-error code to zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace GuiClr.Base.Helpers
{
  public class WebBrowserHelper
  {
    public static void LaunchBrowser( string pUrl )
    {
      try
      {
        Process.Start( pUrl );
      }
      catch ( Exception )
      {
      }

      SetLastError( 0 );
    } // End Method

    [DllImport( "kernel32.dll" )]
    private static extern void SetLastError( uint dwErrCode );
  } // Type
} // End Namespace
