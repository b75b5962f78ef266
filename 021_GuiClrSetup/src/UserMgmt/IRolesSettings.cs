/*
 * Role settings surface: add, edit and delete commands with matching permission flags, a
 * hierarchical rank mode and a user manager.
 */
using System.Windows.Input;
using GuiClr.UserMgmt;

namespace GuiClr.Setup.UserMgmt
{
	public interface IRolesSettings
	{
		ICommand Add { get; }
		ICommand Edit { get; }
		ICommand Delete { get; }
		bool CanAdd { get; }
		bool CanEdit { get; }
		bool CanDelete { get; }
		bool UseHierarchicalRanks { get; }
		UserManager UserManager { get; }
	}
}
