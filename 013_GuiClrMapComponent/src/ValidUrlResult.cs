using GuiClr.App.ValidationResults;

namespace GuiClr.MapComponent
{
	/// <summary>
	/// Valid result holding a URL.
	/// </summary>
	public class ValidUrlResult : ValidResult<string>
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ValidUrlResult(string urlResult) : base(urlResult)
		{
		}
	}
}
