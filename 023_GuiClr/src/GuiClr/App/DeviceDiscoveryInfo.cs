/*
 * Wraps one discovered device for the managed side. Read-only properties expose the device's
 * identity, names, address and API list. Lookups by API type search the ordered list of API
 * entries and fall back to the default API entry. The object owns a native discovery handle, which
 * explicit disposal releases and finalization leaves alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
	public unsafe class DeviceDiscoveryInfo : IDisposable
	{
	  /// <summary>
	  /// Built from the native record as its store passes it. The record's layout is not known on
	  /// this side, so the fields keep their defaults; the native part holds nothing to release.
	  /// </summary>
	  internal DeviceDiscoveryInfo(NativeLayouts.OpaqueBlock16_100* nativeInfo)
	  {
	    // The handle is created here and owned by this object, and Dispose(true) is the only path
	    // that disposes it.
	    m_pNativeImpl = new Owl.NativeDiscoveryHandle();
	  }
	  ~DeviceDiscoveryInfo()
	  {
	    Dispose(false);
	  }
	  public void Dispose()
	  {
	    Dispose(true);
	    GC.SuppressFinalize(this);
	  }
	  protected virtual void Dispose(bool disposing)
	  {
	    // Only the explicit path touches the handle, because during finalization another
	    // finalizable object may already have been finalized.
	    if ( disposing )
	      {
	OnDispose();
	m_pNativeImpl.Dispose();
	      }
	    else
	      {
	OnFinalize();
	      }
	  }
	  private void OnDispose()
	  {
	  }
	  private void OnFinalize()
	  {
	  }
		public
			IEnumerable<string> 	GetApiEndpoints(DeviceApiType apiType)
		{
			// This returns on the first match, so if two entries share a type, the earlier one in
			// m_apiInfos wins. The list itself is returned, not a copy.
			foreach (var apiInfo in m_apiInfos.Where(apiInfo => apiInfo.apiType == apiType)) {
				return apiInfo.endpoints;
			}

			// With no entry of that type, it falls back to the default API's endpoints, which are
			// never null since m_defaultApi is created with the object.
			return DefaultApiEnpoints;
		}
		public
			EagleClr.SecureConnectionTypes 	GetDeviceApiSecureConnectionTypes(DeviceApiType apiType)
		{
			EagleClr.AppEndpoint ep = null;
			EagleClr.SecureConnectionTypes types = 0;

			// Unlike GetApiEndpoints, this visits every matching entry and ORs in the security
			// type of each control-traffic endpoint. For example, two control endpoints with
			// different flags yield both flags set, and no control endpoint at all yields 0.
			foreach (var apiInfo in m_apiInfos.Where(apiInfo => apiInfo.apiType == apiType)) {
				foreach (var ep_ in apiInfo.endpoints.Select(epAddr => new EagleClr.AppEndpoint(epAddr))) {
					// Each endpoint built from an address string is disposed after use, including
					// those skipped by continue.
					using (ep = ep_) {
						if (!ep.IsControlTraffic)
							continue;

						types |= ep.SecurityType;
					}
				}
			}
			return types;
		}
		public
			DeviceGid 	Id
		{
			get { return m_gid; }
		}
		public
			DeviceMfg 	Manufacturer
		{
			get { return m_deviceMfg; }
		}
		public
			String 	ManufacturerName
		{
			get { return m_deviceMfgStr; }
		}
		public
			IEnumerable<DeviceApiType>	DeviceApis
		{
			get { return apis_; }
		}
		public
			String 	Name
		{
			// A factory-default device gets a marker prefix, so name_ "Cam1" reads as
			// "(Uninitialized) Cam1".
			get { return bIsFactoryDefault_ ? "(Uninitialized) " + name_ : name_; }
		}
		public
			String 	Address
		{
			get { return address_; }
		}
		public
			String 	Model
		{
			get { return model_; }
		}
		public
			String 	PhysicalAddress
		{
			get { return physicalAddress_; }
		}
		public
			String 	FirmwareVersion
		{
			get { return firmwareVersion_; }
		}
		public
			DeviceApiType 	DefaultApi
		{
			get { return m_defaultApi.apiType; }
		}
		public
			DeviceGid 	EndpointReferenceDeviceId
		{
			get { return endpointReferenceDeviceGid_; }
		}
		public
			IEnumerable<string> 	DefaultApiEnpoints
		{
			get { return m_defaultApi.endpoints; }
		}
		public
			RootType 	RootType
		{
			get { return rootType_; }
		}
		public
			Boolean	IsFactoryDefault
		{
			get { return bIsFactoryDefault_; }
		}
		private DeviceDiscoveryInfoPrivateImpl* NativeImpl
		{
			get { return m_pNativeImpl.GetRef(); }
		}

		private readonly Owl.NativeDiscoveryHandle m_pNativeImpl;
		readonly DeviceApiInfo m_defaultApi = new DeviceApiInfo();
		DeviceGid m_gid;
		DeviceGid endpointReferenceDeviceGid_;
		readonly List<DeviceApiInfo> m_apiInfos = new List<DeviceApiInfo>();

		DeviceMfg m_deviceMfg;
		string 	name_;
		string 	address_;
		string 	model_;
		string 	physicalAddress_;
		string 	firmwareVersion_;
		string	m_deviceMfgStr;
		List<DeviceApiType> apis_ = new List<DeviceApiType>();
    RootType   rootType_;
    Boolean bIsFactoryDefault_ = false;

	}
}
