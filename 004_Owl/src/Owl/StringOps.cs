/*
 * Validates e-mail strings by letting MailAddress parse them; any exception, including the one for
 * null input, gives false.
 */
using System;
using System.Net.Mail;
using System.Runtime.InteropServices;

namespace Owl
{
	internal class StringOps
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsProperEmailString(string pEmailString)
		{
			bool result;
			try
			{
				new MailAddress(pEmailString);
				return true;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		private StringOps()
		{
		}
	}
}
