namespace GuiClr.App.Alerts
{
	/// <summary>
	/// Factory class which creates and returns an alert object.
	/// </summary>
	public class AlertFactory : IAlertFactory
	{
		/// <summary>
		/// Creates and returns an IAlert based on user input.
		/// </summary>
		public IAlert CreateMapAlert(MapAlertType alertType, string buildingName, string levelName, string deviceName, EagleClr.Error error)
		{
			// Unmatched types return null, so callers must check before showing the alert.
			switch (alertType)
			{
				case MapAlertType.DeleteBuildingFailure:
					return new DeleteBuildingAlert(buildingName, error);
				case MapAlertType.GetBuildingsFailure:
					return new GetBuildingsAlert(error);
				case MapAlertType.ResetCameraLocationFailure:
					return new ResetCameraLocationAlert(buildingName, levelName, deviceName, error);
				case MapAlertType.ResetCameraLocationOutsideFailure:
					return new ResetCameraLocationOutdoorAlert(deviceName, error);
				case MapAlertType.SetCameraFovFailure:
					return new SetCameraFovAlert(deviceName, error);
				case MapAlertType.SetCameraLocationFailure:
					return new SetCameraLocationAlert(buildingName, levelName, deviceName, error);
				case MapAlertType.SetCameraLocationOutsideFailure:
					return new SetCameraLocationOutdoorAlert(deviceName, error);
				case MapAlertType.GetOutdoorDevicesFailure:
					// deviceName is passed here but the outdoor-devices alert does not use it.
					return new GetOutdoorDevicesAlert(deviceName, error);
				case MapAlertType.SeamlessUploadError:
					return new SeamlessUploadError(error);
				case MapAlertType.SeamlessUploadSuccess:
					// Success also goes through MapAlert; error is still passed so it can add a
					// session or timeout line.
					return new SeamlessUploadSuccess(error);
				default:
					return null;
			}

		}

		/// <summary>
		/// Creates and returns an error IAlert.
		/// </summary>
		public IAlert CreateErrorAlert(string title, string errorMsg)
		{
			return new ErrorAlert(title, errorMsg);
		}

		/// <summary>
		/// Creates and returns a success IAlert.
		/// </summary>
		public IAlert CreateSuccessAlert(string title, string successMsg)
		{
			return new SuccessAlert(title, successMsg);
		}
	}
}
