namespace GuiClr.ImagePanel
{
	/// <summary>
	/// image panel factory.
	/// </summary>
	public interface IImagePanelFactory
	{
		/// <summary>
		/// Create an image panel instance for the specified resource.
		/// </summary>
		/// <param name="deviceId">the device gid.</param>
		/// <param name="streamMode">The stream mode to use.</param>
		/// <returns>An image panel.</returns>
		IImagePanel Create(GuiClr.App.DeviceGid deviceId, GuiClr.App.StreamMode streamMode);

		/// <summary>
		/// Create an image panel instance with no device attached to it.
		/// </summary>
		/// <returns>An image panel.</returns>
		IImagePanel Create();
	}
}
