/*
 * Holds a password entered for a restore.
 */
namespace GuiClr.Setup
{
	public class RestorePasswordData
	{
		public string Password { get; set; }
	}
}
