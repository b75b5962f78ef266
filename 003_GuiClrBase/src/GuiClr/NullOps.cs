using System;

namespace GuiClr.Base
{
	/// <summary>
	/// The null tests, the set-string test and the guarded dispose that the wizard code writes as calls on a reference.
	/// </summary>
	internal static class NullOps
	{
		internal static bool IsNull(this object pObject)
		{
			return pObject == null;
		}

		internal static bool IsNotNull(this object pObject)
		{
			return pObject != null;
		}

		/// <summary>
		/// A string with some text in it.
		/// </summary>
		internal static bool IsSet_(this string pString)
		{
			return !string.IsNullOrEmpty(pString);
		}

		internal static void IfNotNullDispose_(this IDisposable pObject)
		{
			pObject?.Dispose();
		}
	}
}
