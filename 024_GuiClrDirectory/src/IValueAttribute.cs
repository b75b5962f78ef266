/*
 * Adds a typed, possibly absent value to IDirectoryAttribute, with SetCurrentValue's
 * bUpdateDirectory defaulting to true.
 */
using System;

namespace GuiClr.Directory
{
    public interface IValueAttribute<ValueT> : IDirectoryAttribute
    {
        bool HasValue { get; }
        ValueT Value { get; }

        void SetCurrentValue (ValueT value, bool bUpdateDirectory = true);
        /// <summary>
        /// Validate is a Func event; when several handlers are attached, invoking it yields only
        /// the last handler's result.
        /// </summary>
        event Func<ValueT, ValueT> Validate;
        event Action<ValueT> ValueChanged;
    }
}
