namespace GuiClr.Client.SetupWindows
{
	/// <summary>
	/// The field of the template control's native half that the control reads (DrawRow_ draws
	/// nothing while it is null): the selected schedule template, a record the native engine keeps.
	/// </summary>
	unsafe partial struct SchedulerTemplateControlNativeImpl
	{
		public void* m_pTemplate;
	}
}

namespace NativeHandles
{
	using GuiClr.Client.SetupWindows;

	/// <summary>
	/// The template control's native half starts as a zeroed block (no template selected yet);
	/// Clear frees it as it frees any owned native object.
	/// </summary>
	internal partial class NativeSchedulerHandle
	{
		public unsafe NativeSchedulerHandle()
		{
			pNative = (SchedulerTemplateControlNativeImpl*)Module1.@new((ulong)sizeof(SchedulerTemplateControlNativeImpl));
		}
	}
}
