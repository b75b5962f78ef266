/*
 * Implements IRegistryHelper by forwarding calls to the static methods of the base registry
 * helper, so callers holding the interface can use either helper. It keeps no state of its own:
 * the key path, hive handling and defaults are whatever those static methods use.
 */
using System;

namespace GuiClr.App.Helpers
{
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class RegistryHelperDeprecated : IRegistryHelper
	{
		/// <summary>
		/// These read the same static fields as the instance-based helper's properties, so both
		/// helpers report the same values.
		/// </summary>
		public string LastExportImportPath { get => GuiClr.Base.Helpers.RegistryHelper.s_lastExportImportPath; }
		public string Locale { get => GuiClr.Base.Helpers.RegistryHelper.s_locale; }

		public string GetRegistryValue(string name, string defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(name, defaultValue);
		}

		public TEnum GetRegistryValue<TEnum>(string name, TEnum defaultValue)
			where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Unlike the instance-based helper, the fallback here is chosen by the static method
		/// rather than passed explicitly.
		/// </summary>
		public string GetRegistryValue(string name)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(name);
		}

		public bool GetRegistryValue(string name, bool defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(name, defaultValue);
		}

		public int GetRegistryValue(string name, int defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(name, defaultValue);
		}

		public float GetRegistryValue(string name, float defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(name, defaultValue);
		}

		public string GetRegistryValueLocalMachine(string name, string defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueLocalMachine(name, defaultValue);
		}

		public bool GetRegistryValueLocalMachine(string name, bool defaultValue)
		{
			return GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueLocalMachine(name, defaultValue);
		}

		public int GetRegistryValueLocalMachine(string name, int defaultValue)
		{
			throw new NotImplementedException();
		}

		public void RemoveRegistryValue(string name)
		{
			GuiClr.Base.Helpers.RegistryHelper.RemoveRegistryValue(name);
		}

		public void SetRegistryValue(string name, string value)
		{
			GuiClr.Base.Helpers.RegistryHelper.SetRegistryValue(name, value);
		}

		public void SetRegistryValue<TEnum>(string name, TEnum value)
			where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			throw new NotImplementedException();
		}

		public void SetRegistryValue(string name, bool value)
		{
			GuiClr.Base.Helpers.RegistryHelper.SetRegistryValue(name, value);
		}

		public void SetRegistryValue(string name, float value)
		{
			GuiClr.Base.Helpers.RegistryHelper.SetRegistryValue(name, value);
		}

		public void SetRegistryValue(string name, int value)
		{
			GuiClr.Base.Helpers.RegistryHelper.SetRegistryValue(name, value);
		}

		/// <summary>
		/// The success flag comes straight from the static method, so its meaning is defined there.
		/// </summary>
		public bool SetRegistryValueLocalMachine(string name, string value)
		{
			return GuiClr.Base.Helpers.RegistryHelper.SetRegistryValueLocalMachine(name, value);
		}

		public bool SetRegistryValueLocalMachine(string name, bool value)
		{
			return GuiClr.Base.Helpers.RegistryHelper.SetRegistryValueLocalMachine(name, value);
		}
	}
}
