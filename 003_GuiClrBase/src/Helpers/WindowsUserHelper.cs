/*
 * Decides whether the current Windows user counts as an administrator. It first checks membership
 * of the Administrator role. On NT-family systems with major version 6 or higher, it then reads
 * the token elevation type through GetTokenInformation. Full and Limited both return true, so an
 * unelevated administrator with a split token still counts. Default, or any other value, returns
 * false. GetUserElevationType exposes the raw elevation type.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace GuiClr.Base.Helpers
{
  public partial class WindowsUserHelper
  {
    [return: MarshalAs( UnmanagedType.U1 )]
    public static bool IsAdmin()
    {
      WindowsIdentity wi = WindowsIdentity.GetCurrent();
      WindowsPrincipal wp = new WindowsPrincipal( wi );

      if ( wp.IsInRole( WindowsBuiltInRole.Administrator ) )
      {
        return true;
      }

      // Below major version 6, only the role check decides.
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
      // Returns TokenElevationTypeDefault when the token information cannot be read.
      return GetElevationType_( WindowsIdentity.GetCurrent() );
    }

    #region Support Methods

    private static int k_maxOsMajorVersion = 6;

    /// <summary>
    /// Reads the token's elevation type (GetTokenInformation, TokenElevationType class);
    /// TokenElevationTypeDefault when it cannot be read.
    /// </summary>
    private static TokenElevationType GetElevationType_( WindowsIdentity wi )
    {
      const int k_tokenElevationTypeClass = 18;
      int value = 0;
      int returned = 0;
      try
      {
        // The fourth argument passes the size of one int, which is the size of the elevation
        // value.
        if ( GetTokenInformation( wi.Token, k_tokenElevationTypeClass, out value, sizeof( int ), out returned ) )
        {
          // The enum starts at 1 so that the raw value casts directly.
          return (TokenElevationType)value;
        }
      }
      catch ( DllNotFoundException )
      {
      }
      return TokenElevationType.TokenElevationTypeDefault;
    }

    [DllImport( "advapi32.dll", SetLastError = true )]
    [return: MarshalAs( UnmanagedType.Bool )]
    private static extern bool GetTokenInformation( IntPtr hToken, int tokenInformationClass, out int tokenInformation, int tokenInformationLength, out int returnLength );

    #endregion
  } // Type

  /// <summary>
  /// Elevation of a user token (Windows TOKEN_ELEVATION_TYPE).
  /// </summary>
  public enum TokenElevationType
  {
    TokenElevationTypeDefault = 1,
    TokenElevationTypeFull,
    TokenElevationTypeLimited,
  }
} // Namespace
