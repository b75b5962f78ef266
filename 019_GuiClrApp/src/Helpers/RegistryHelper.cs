/*
 * Reads and writes typed values under one registry key path, in the current user hive by default
 * and in the local machine hive through the LocalMachine methods. Each call opens the key afresh
 * and checks the stored value kind against the type asked for. It returns the caller's default
 * when the key or value is missing or the kind differs. Writers never create the key: they write
 * nothing when it is missing, and the local machine writers then return false. Enums are stored as
 * DWORD integers.
 */
using System;
using GuiClr.Base.Helpers;
using Microsoft.Win32;

namespace GuiClr.App.Helpers
{
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class RegistryHelper : IRegistryHelper
	{
		/// <summary>
		/// These read static fields of the base helper, not values under this instance's key path.
		/// </summary>
		public string LastExportImportPath { get => GuiClr.Base.Helpers.RegistryHelper.s_lastExportImportPath; }
		public string Locale { get => GuiClr.Base.Helpers.RegistryHelper.s_locale; }

		/// <summary>
		/// The path ends with a backslash, so subKeyPath is appended as a child key with no
		/// separator needed.
		/// </summary>
		private readonly string k_DefaultKeyPath = @"Software\Galrarel\Galrarel Control Center Client\";
		private string m_registryKeyPath;

		/// <summary>
		/// With the default empty subKeyPath, the instance reads and writes the base key itself.
		/// </summary>
		public RegistryHelper(string subKeyPath = "")
		{
			m_registryKeyPath = k_DefaultKeyPath + subKeyPath;
		}

		public string GetRegistryValue(string name, string defaultValue)
		{
			var value = defaultValue;
			// OpenSubKey opens the key read-only and returns null when it does not exist, which
			// leaves the default in place.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath);

			try
			{
				// GetValueKind throws IOException when the named value is missing, and the catch
				// then returns the default; a value of another kind, such as a DWORD, is ignored.
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.String)
				{
					if (registryKey.GetValue(name) is string val)
					{
						value = val;
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}
		}

		public string GetRegistryValue(string name)
		{
			// An empty string is the fallback for a missing or non-string value.
			return GetRegistryValue(name, "");
		}

		/// <summary>
		/// Reads a String value, the form SetRegistryValue(name, bool) writes, because
		/// RegistryKey.SetValue stores a bool as its text, "True" or "False".
		/// </summary>
		public bool GetRegistryValue(string name, bool defaultValue)
		{
			var value = defaultValue;
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath);

			try
			{
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.String)
				{
					if (registryKey.GetValue(name) is string val)
					{
						// Convert.ToBoolean accepts only "True" or "False", ignoring case and
						// surrounding spaces; any other text raises FormatException.
						value = Convert.ToBoolean(val);
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}

		}
		public int GetRegistryValue(string name, int defaultValue)
		{
			var value = defaultValue;
			var registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath);

			try
			{
				// Only DWORD values are read, so a number stored as a string returns the default.
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.DWord)
				{
					if (registryKey.GetValue(name) is int val)
					{
						value = val;
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}

		}

		/// <summary>
		/// Round trip example: an enum member with value 3 is written by
		/// SetRegistryValue&lt;TEnum&gt; as DWORD 3 and read back here as that member.
		/// </summary>
		public TEnum GetRegistryValue<TEnum>(string name, TEnum defaultValue)
			where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			// The generic constraint also admits non-enum structs such as int, so this runtime
			// check rejects them.
			if (!typeof(TEnum).IsEnum)
			{
				throw new ArgumentException("defaultValue");
			}

			try
			{
				// The default is converted to int so the int overload can fall back to it;
				// Enum.ToObject does not check that the stored number is a defined member.
				var rval = GetRegistryValue(name, Convert.ToInt32(defaultValue));
				return (TEnum)Enum.ToObject(typeof(TEnum), rval);
			}
			catch (System.IO.IOException)
			{
				return defaultValue;
			}
		}

		public float GetRegistryValue(string name, float defaultValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Works like the int reader, but in the local machine hive.
		/// </summary>
		public int GetRegistryValueLocalMachine(string name, int defaultValue)
		{
			var value = defaultValue;
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(m_registryKeyPath);

			try
			{
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.DWord)
				{
					if (registryKey.GetValue(name) is int val)
					{
						value = val;
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}
		}

		public string GetRegistryValueLocalMachine(string name, string defaultValue)
		{
			var value = defaultValue;
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(m_registryKeyPath);

			try
			{
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.String)
				{
					if (registryKey.GetValue(name) is string val)
					{
						value = val;
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}
		}

		public bool GetRegistryValueLocalMachine(string name, bool defaultValue)
		{
			var value = defaultValue;
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(m_registryKeyPath);

			try
			{
				// Local machine booleans are stored as Binary rather than String, matching
				// SetRegistryValueLocalMachine(name, bool).
				if (registryKey != null && registryKey.GetValueKind(name) == RegistryValueKind.Binary)
				{
					if (registryKey.GetValue(name) is byte[] val && val.Length > 0)
					{
						// BitConverter.GetBytes(true) writes the single byte 1 and ToBoolean reads
						// the first byte, so any nonzero byte means true; an empty array keeps the
						// default.
						value = BitConverter.ToBoolean(val, 0);
					}

					registryKey.Close();
				}

				return value;
			}
			catch (System.IO.IOException)
			{
				return value;
			}
		}

		/// <summary>
		/// Passing false to DeleteValue makes a missing value a no-op rather than an exception; a
		/// missing key is also skipped.
		/// </summary>
		public void RemoveRegistryValue(string name)
		{
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				registryKey.DeleteValue(name, false);
				registryKey.Close();
			}
		}

		public void SetRegistryValue(string name, string value)
		{
			// OpenSubKey returns null rather than creating the key when it does not exist, so
			// nothing is written.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				registryKey.SetValue(name, value, RegistryValueKind.String);
				registryKey.Close();
			}
		}

		public void SetRegistryValue(string name, bool value)
		{
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				// No kind is given, so SetValue stores the bool as the String "True" or "False",
				// which GetRegistryValue(name, bool) reads back.
				registryKey.SetValue(name, value);
				registryKey.Close();
			}
		}

		public void SetRegistryValue(string name, float value)
		{
			throw new NotImplementedException();
		}

		public void SetRegistryValue(string name, int value)
		{
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(m_registryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				// Written as a DWORD so the int and enum readers, which accept only DWORD, can
				// read it.
				registryKey.SetValue(name, value, RegistryValueKind.DWord);
				registryKey.Close();
			}
		}

		public void SetRegistryValue<TEnum>(string name, TEnum value)
			where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			// For example, an enum member with value 2 is stored as DWORD 2.
			SetRegistryValue(name, Convert.ToInt32(value));
		}

		/// <summary>
		/// Returns false and writes nothing when the local machine key does not exist, and returns
		/// true after the write.
		/// </summary>
		public bool SetRegistryValueLocalMachine(string name, string value)
		{
			var success = false;
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(m_registryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				registryKey.SetValue(name, value, RegistryValueKind.String);
				registryKey.Close();
				success = true;
			}

			return success;
		}

		public bool SetRegistryValueLocalMachine(string name, bool value)
		{
			var success = false;
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(m_registryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
			if (registryKey != null)
			{
				// Stored as Binary, one byte, so GetRegistryValueLocalMachine(name, bool) can read
				// it back.
				registryKey.SetValue(name, BitConverter.GetBytes(value), RegistryValueKind.Binary);
				registryKey.Close();
				success = true;
			}

			return success;
		}
	}
}
