/*
 * Uploaded-image search type with no child categories, offered only when configuration and a
 * connected server allow it.
 */
using System.Linq;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Configs;

namespace GuiClr.Search
{
	public class SearchTypeUploadedImage : SearchTypeBase
	{
		public SearchTypeUploadedImage()
		{
			SearchMode = AppearanceSearchMode.uploadedImage;
			ResourceKey = "UploadedImageSearch";
		}
		/// <summary>
		/// Both conditions must hold: the config flag is on, and at least one authenticated server
		/// reports appearance search from an image.
		/// </summary>
		public override bool IsSupported => GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( ConfigItemNames.EnableUploadedImageSearch )
			&& GuiManager.Instance.SystemCatalog.Servers.Any( server => server.IsAuthenticated && server.ExternalAnalyticsCaps.HasFlag( ExternalAnalyticsCaps.AppearanceSearchFromImage ) );
	}
}
