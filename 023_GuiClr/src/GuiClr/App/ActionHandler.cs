/*
 * Declares ActionHandler in GuiClr.App as a sequential-layout class with no members; the login
 * helpers only hold or clear references to it.
 */
namespace GuiClr.App
{
	using System.Windows;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Runtime.InteropServices.ComTypes;
	using System.Windows.Interop;
	using System.Runtime.CompilerServices;
	using System.Windows.Threading;
	using CmnClient.Login;
	using Owl;
	using CmnClient;
	using Eagle;
	using global::GuiClrAppWrapper;
	
	[StructLayout(LayoutKind.Sequential)]
public class ActionHandler
{
}
}
