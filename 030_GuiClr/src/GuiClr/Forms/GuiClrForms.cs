/*
 * Declares the enum values and delegate signatures used across the GUI layer: the modes and
 * layouts a form can be opened with, and the handler shapes for download results, new packages,
 * authentication progress, device requests and identifiers. Delegates that take raw pointers are
 * marked unsafe, so any handler assigned to them must also be written in unsafe code.
 */
using Microsoft.VisualC;

namespace GuiClr.Forms
{
	public enum EditPasswordFormMode_t
	{
		editPasswordFormModeNew,
		editPasswordFormModeExpired,
		editPasswordFormModeSamePassword
	}

	public enum TextInputFormLayoutType_t
	{
		multipleLines,
		sideBySide
	}

	public delegate void InteropClientPackageDownloadResultCb(CmnClient.StreamingPackageDownloadResult_t p0);

	/// <summary>
	/// Same signature as the delegate above, yet a separate type, so an instance of one cannot be
	/// assigned to a variable of the other without wrapping it.
	/// </summary>
	public delegate void InteropSystemBugReportDownloadResultCb(CmnClient.StreamingPackageDownloadResult_t p0);

	public unsafe delegate void NewPackageHandler(Eagle.Uuid* p0, CmnSys.ClientPackageVersion* p1, ulong p2);
}

namespace GuiClr.Client.ViewControls
{
	internal delegate void AuthenticationHandler(uint authenticated, uint corrupted, float pctDone);

	internal unsafe delegate void DeviceDiscoveryInfoHandler(std.jd* devices);

	/// <summary>
	/// requestId lets a handler match a result to its request, alongside the error and progress
	/// values.
	/// </summary>
	internal unsafe delegate void DeviceManagerResultHandler(uint requestId, int error, std.jg* devices, float progress);

	internal unsafe delegate void EntityInfoHandler(boost.ji* p0);

	internal unsafe delegate void InteropServerStatusPtrListCb(std.iz* servers);

	internal unsafe delegate void InteropViewTabCb(Eagle.Uuid* id, boost.jf* pViewTab);

	internal unsafe delegate void RootInfoHandler(boost.jh* p0);

	internal unsafe delegate void TextSourceInfoHandler(boost.jj* p0);

	internal unsafe delegate void TextSourceListInfoHandler(boost.jk* p0);
}

namespace GuiClr
{
	internal unsafe delegate void UuidErrorHandler(Eagle.Uuid* applicationId, int status);

	internal unsafe delegate void UuidHandler(Eagle.Uuid* p0);
}
