namespace NativeBridge
{
	/// <summary>
	/// The native block the invokers copy their argument into: a zeroed block from Module1.@new,
	/// freed again by the invoker's OnDispose_.
	/// </summary>
	internal static unsafe class Native
	{
		public static void* malloc(int size) => Module1.@new((ulong)size);
	}

	internal sealed partial class FloatCallbackInvoker
	{
		/// <summary>
		/// Frees the copied argument once, on either dispose path.
		/// </summary>
		private unsafe void OnDispose_(bool disposing)
		{
			Module1.FreeAuto(ref m_pParam1);
		}
	}

	internal sealed partial class DownloadResultCallbackInvoker
	{
		private unsafe void OnDispose_(bool disposing)
		{
			Module1.FreeAuto(ref m_pParam1);
		}
	}
}
