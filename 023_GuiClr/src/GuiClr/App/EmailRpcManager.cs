/*
 * Acts as the front for test-message requests, with each public method forwarding to a private
 * underscore method. OnSendCentralTestMessageResponse_ turns a native error code and a native
 * server name into managed values, then calls the handler stored behind the native handler
 * pointer.
 */
using System;

namespace GuiClr.App
{
// The native conversions, not System.Convert.
using Convert = NativeConvert;

public partial class EmailRpcManager : IDisposable
{
#region Native Methods

	private void OnDispose()
	{
	}

#endregion

#region C# Methods

	public void SendTestEmail()
	{
		SendTestEmail_();
	}

	public void SendCentralStationTestMessage(ClusterGid clusterGid, GuiClr.Iotas.IotaExtended testValues, CentralStationTestMessageResponseHandler resultHandler)
	{
		SendCentralStationTestMessage_(clusterGid, testValues, resultHandler);
	}

	private void SendTestEmail_()
	{

	}

	private unsafe void OnSendCentralTestMessageResponse_(int* err, CmnSys.NativeServerName* serverName, NativeResponseHandler* handler)
	{
		// The raw int is cast to EagleClr.Error without a range check, so an unknown code passes
		// through as an undeclared enum value.
		Module1.GetCentralStationTestMessageResponseHandler(handler).Invoke((EagleClr.Error)(*err), (ServerGid)Convert.ToManaged(Module1.GetServerNameValue(serverName)));
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
	}

#endregion
#region Interface Methods
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

#endregion
}
}
