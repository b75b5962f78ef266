/*
 * Tracks which properties a patch object has assigned. Setters route through Set, which stores the
 * value and records the calling member's name, and IsFieldSet queries that record.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Tranquility.Net
{
    public abstract class PatchBase
    {
        internal HashSet<string> _setFields = new HashSet<string>();

        protected void Set<T>(ref T field, T newValue, [CallerMemberName] string fieldName = "")
        {
            field = newValue;
            _setFields.Add(fieldName);
        }

        public bool IsFieldSet(string fieldName) => _setFields.Contains(fieldName);
    }
}
