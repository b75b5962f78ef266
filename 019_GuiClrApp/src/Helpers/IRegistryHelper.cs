/*
 * Reads and writes named registry values as strings, booleans, integers, floats or enums. Getters
 * are overloaded on the type of their default value, so that type picks the conversion, and
 * setters are chosen by the type of the value. The LocalMachine variants cover only strings,
 * booleans and integers, and their setters return a bool where the others return nothing.
 */
using System;

namespace GuiClr.App.Helpers
{
    public interface IRegistryHelper
    {
        string LastExportImportPath { get; }
        string Locale { get; }

        string GetRegistryValue(string name, string defaultValue);
        /// <summary>
        /// This is the only getter overload without a default value.
        /// </summary>
        string GetRegistryValue(string name);
        bool GetRegistryValue(string name, bool defaultValue);
        int GetRegistryValue(string name, int defaultValue);
        /// <summary>
        /// The struct, IComparable, IFormattable and IConvertible constraints are the usual way to
        /// admit enum types, but they also let other primitive structs through.
        /// </summary>
        TEnum GetRegistryValue<TEnum>(string name, TEnum defaultValue) where TEnum : struct, IComparable, IFormattable, IConvertible;
        float GetRegistryValue(string name, float defaultValue);

        string GetRegistryValueLocalMachine(string name, string defaultValue);
        bool GetRegistryValueLocalMachine(string name, bool defaultValue);
        int GetRegistryValueLocalMachine(string name, int defaultValue);
        void RemoveRegistryValue(string name);
        void SetRegistryValue(string name, string value);
        void SetRegistryValue(string name, bool value);
        void SetRegistryValue(string name, float value);
        void SetRegistryValue(string name, int value);
        void SetRegistryValue<TEnum>(string name, TEnum value) where TEnum : struct, IComparable, IFormattable, IConvertible;
        bool SetRegistryValueLocalMachine(string name, string value);
        bool SetRegistryValueLocalMachine(string name, bool value);
    }
}
