/*
 * Stores application settings as string values under one fixed registry key, in the current user's
 * hive or, through the LocalMachine methods, in the machine's. The float, int and bool overloads
 * convert to and from strings and go through the string overloads, so every value is stored as a
 * string. Any exception from opening, creating, reading or parsing is swallowed: setters then do
 * nothing and getters return the caller's default. Reads fall back to the key's Wow6432Node copy
 * when the main key can't be opened, while writes and removal touch only the main key.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace GuiClr.Base.Helpers
{
    public partial class RegistryHelper
    {
	    // Static data
	    public static String s_lastExportImportPath = "LastExportPath";
	    public static String s_locale = "Locale";

	    /// <summary>
	    /// The client's key below the hive (the same key as GuiClr.App.Helpers.RegistryHelper's); with
	    /// bWow6432Node, its copy in the 32-bit view, where a 32-bit installer writes.
	    /// </summary>
	    private static String GetRegistryKeyPath_( bool bWow6432Node )
	    {
		    return bWow6432Node ? @"Software\Wow6432Node\Galrarel\Galrarel Control Center Client" : @"Software\Galrarel\Galrarel Control Center Client";
	    }

        // Interfaces
	    public static void SetRegistryValue( String pName, float value )
        {
		    // F10 with the invariant culture always writes a '.' and ten decimals, so 1.5 becomes
		    // 1.5000000000, which the float getter parses back with the same culture.
		    SetRegistryValue(pName, value.ToString("F10", CultureInfo.InvariantCulture ) );
	    }

	    public static void SetRegistryValue( String pName, int value )
	    {
		    // Uses the current culture, as does int.Parse in the matching getter.
		    SetRegistryValue(pName, value.ToString() );
	    }

	    public static void SetRegistryValue( String pName, bool bValue )
	    {
		    String pValue = bValue ? bool.TrueString : bool.FalseString;
		    SetRegistryValue(pName, pValue);
	    }

	    public static void SetRegistryValue(String pName, String pValue)
	    {
		    RegistryKey pRegKey = null;
		    // CreateSubKey opens the key or creates it; if that throws, the write is silently
		    // dropped.
		    try { pRegKey = Registry.CurrentUser.CreateSubKey(GetRegistryKeyPath_(false)); } catch (Exception) { }
		    if( pRegKey != null )
            {
			    try { pRegKey.SetValue(pName, pValue); } catch( Exception ) { }
			    // Reached even when SetValue failed, because that exception is caught above.
			    pRegKey.Close();
		    }
	    }

	    public static bool SetRegistryValueLocalMachine( String pName, bool bValue )
	    {
		    String pValue = bValue ? bool.TrueString : bool.FalseString;
		    return SetRegistryValueLocalMachine(pName, pValue);
	    }

	    public static bool SetRegistryValueLocalMachine(String pName, String pValue)
	    {
		    RegistryKey pRegKey = null;
		    // The result reports only whether the key could be opened or created; a failed
		    // SetValue still returns true.
		    try { pRegKey = Registry.LocalMachine.CreateSubKey(GetRegistryKeyPath_(false)); } catch (Exception) { }
		    if( pRegKey == null )
            {
			    return false;
		    }
		    try { pRegKey.SetValue(pName, pValue); } catch( Exception ) { }
		    pRegKey.Close();
		    return true;
	    }

	    /** When reading in numbers always use the invariant culture to make sure the number is always read in in the same way.
	*  Otherwise there might be misunderstandings between users in different regions.
	*/
	    public static float GetRegistryValue( String pName, float defaultValue )
	    {
		    float returnValue = defaultValue;

		    try
		    {
			    // The default is passed as text, so a missing value parses back to the default,
			    // and text that isn't a number ends in the catch with the default kept.
			    returnValue = Single.Parse(GetRegistryValue(pName, defaultValue.ToString("F10", CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
		    }
		    catch( Exception )
		    {
		    }

		    return returnValue;
	    }

	    public static int GetRegistryValue( String pName, int defaultValue )
	    {
		    int nReturnValue = defaultValue;

		    try
		    {
			    nReturnValue = int.Parse(GetRegistryValue(pName, defaultValue.ToString()));
		    }
		    catch( Exception )
		    {
		    }

		    return nReturnValue;
	    }

	    public static bool GetRegistryValue( String pName, bool bDefaultValue )
	    {
		    String pDefaultValue = bDefaultValue ? bool.TrueString : bool.FalseString;
		    String pValue = GetRegistryValue(pName, pDefaultValue);

		    try
		    {
			    // bool.Parse accepts True or False in any case, with surrounding whitespace;
			    // anything else returns the default.
			    return bool.Parse(pValue);
		    }
		    catch( Exception )
		    {
		    }
		    return bDefaultValue;
	    }

	    public static String GetRegistryValue( String pName )
	    {
		    // A missing value or key yields an empty string.
		    return GetRegistryValue(pName, "");
	    }

	    public static String GetRegistryValue(String pName, String pDefaultValue)
	    {
		    String valRet = pDefaultValue;
		    String valTemp;

		    RegistryKey pRegKey = null;
		    try { pRegKey = Registry.CurrentUser.OpenSubKey(GetRegistryKeyPath_(false)); } catch (Exception) { }

		    if( pRegKey == null )
		    {
                try { pRegKey = Registry.CurrentUser.OpenSubKey(GetRegistryKeyPath_(true)); } catch (Exception) { }

			    if( pRegKey == null )
			    {
				    return pDefaultValue;
			    }
		    }

		    Object val = null;
		    valTemp = null;

		    try
		    {
			    // GetValue returns the default when the name is absent; a value of another
			    // registry type, such as a DWORD, fails the string cast and the default is
			    // returned.
			    val = pRegKey.GetValue( pName, pDefaultValue );
			    if( val != null )
			    {
				    valTemp = val as String;
				    if( valTemp != null )
				    {
					    valRet = valTemp;
				    }
			    }
		    }
		    catch( Exception )
		    {
		    }

		    // pRegKey cannot be null here, since both null cases returned above, so the opened key
		    // is always closed.
		    pRegKey.Close();
		    return valRet;
	    }

	    public static bool GetRegistryValueLocalMachine(String pName, bool bDefaultValue)
	    {
		    String pDefaultValue = bDefaultValue ? bool.TrueString : bool.FalseString;
		    String pValue = GetRegistryValueLocalMachine(pName, pDefaultValue);

		    try
		    {
			    return bool.Parse( pValue );
		    }
		    catch( Exception )
		    {
		    }
		    return bDefaultValue;
	    }

	    public static String GetRegistryValueLocalMachine(String pName, String pDefaultValue)
	    {
		    String valRet = pDefaultValue;
		    String valTemp = null;

		    RegistryKey pRegKey = null;
		    // Opened read-only, so reading machine-wide settings needs no write access to that
		    // hive.
		    try { pRegKey = Registry.LocalMachine.OpenSubKey(GetRegistryKeyPath_(false), false); } catch (Exception ) { }

		    if( pRegKey == null )
		    {
                try { pRegKey = Registry.LocalMachine.OpenSubKey(GetRegistryKeyPath_(true)); } catch (Exception) { }

			    if( pRegKey == null )
			    {
				    return pDefaultValue;
			    }
		    }

		    Object val = null;

		    try
		    {
			    val = pRegKey.GetValue( pName, pDefaultValue );
			    if( val != null )
			    {
				    valTemp = val as String;
				    if( valTemp != null )
				    {
					    valRet = valTemp;
				    }
			    }
		    }
		    catch( Exception )
		    {
		    }

		    pRegKey.Close();
		    return valRet;
	    }

	    public static void RemoveRegistryValue( String pName )
	    {
		    RegistryKey pRegKey = null;
		    try
            {
			    pRegKey = Registry.CurrentUser.OpenSubKey(GetRegistryKeyPath_(false), true);
			    if( pRegKey != null )
			    {
				    // The key is opened writable because deleting needs it; passing false makes
				    // DeleteValue ignore an absent value instead of throwing.
				    pRegKey.DeleteValue(pName, false);
				    pRegKey.Close();
			    }
		    }
		    catch( Exception )
		    {
		    }
	    }
    }
}
