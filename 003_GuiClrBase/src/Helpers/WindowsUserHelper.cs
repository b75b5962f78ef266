using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace GuiClr.Base.Helpers
{
  public partial class WindowsUserHelper
  {
    /// <summary>
    /// True when the token is in the Administrators role. Otherwise, on Win32NT with major version
    /// k_maxOsMajorVersion (6) or later, the elevation type decides. Default and unrecognised types
    /// give false.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    public static bool IsAdmin()
    {
      WindowsIdentity wi = WindowsIdentity.GetCurrent();
      WindowsPrincipal wp = new WindowsPrincipal( wi );

      if ( wp.IsInRole( WindowsBuiltInRole.Administrator ) )
      {
        return true;
      }

      // Non-NT platforms and older versions fall through to false.
      if ( Environment.OSVersion.Platform == PlatformID.Win32NT &&
           Environment.OSVersion.Version.Major >= k_maxOsMajorVersion )
      {
        switch ( GetElevationType_( wi ) )
        {
          case TokenElevationType.TokenElevationTypeDefault:
            return false;

          case TokenElevationType.TokenElevationTypeFull:
            return true;

          case TokenElevationType.TokenElevationTypeLimited:
            return true;

          default:
            return false;
        } // End switch
      } // End if

      return false;
    }

    public static TokenElevationType GetUserElevationType()
    {
      return GetElevationType_( WindowsIdentity.GetCurrent() );
    }

    #region Support Methods

    private static int k_maxOsMajorVersion = 6;

    #endregion
  } // Type
} // Namespace
