/*
 * Declares the managed shapes used to exchange data with native image panel code: fixed-size
 * opaque structs, state and capability enums, and delegates that take pointers. Each opaque struct
 * declares one long field but sets an explicit Size, so managed code can reserve a block of
 * exactly that many bytes and pass its address to native code without reading the contents.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.ImagePanel
{

	/// <summary>
	/// Sequential layout keeps rect before colour in memory, aligned to at most 8-byte boundaries.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct RectangleOverlay
	{
		public System.Drawing.RectangleF rect;
		public System.Drawing.Color colour;
	}

	/// <summary>
	/// Size=32 makes the struct occupy 32 bytes even though its only field takes 8, and the other
	/// 24 bytes are reserved space.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=32)]
	[CLSCompliant(false)]
	public struct DeviceAddressVect_t
	{
		long _hNativeObj;
	}

	internal enum PtzInputType_t
	{
		mouseStart = 0,
		mouseChanged = 1,
		mouseStop = 2,
		joystick = 3,
	}

	public enum ImagePanelPTZCaps_t
	{
		/// <summary>
		/// Each capability is a separate bit, so values combine with bitwise OR and are tested with
		/// AND. For example, panTilt | zoom gives 0x11.
		/// </summary>
		panTilt = 0x01,
		panTiltSimultaneous = 0x02,
		panTiltArbitrary = 0x04,
		panTiltToPoint = 0x08,
		zoom = 0x10,
		zoomToRoi = 0x20,
	};

	public enum ImagePanelROIState_t
	{
		/// <summary>
		/// Members after roiNone count up by one from zero, so roiBottomLeft is 9.
		/// </summary>
		roiNone = 0,
		roiCenter,
		roiLeft,
		roiTop,
		roiRight,
		roiBottom,
		roiTopLeft,
		roiTopRight,
		roiBottomRight,
		roiBottomLeft,
	};

	public enum ImagePanelPTZState_t
	{
		/// <summary>
		/// Members count up from zero, so imagePanelPTZPanning, the last one, is 11.
		/// </summary>
		imagePanelPTZNone = 0,
		imagePanelPTZCenter,
		imagePanelPTZTopLeft,
		imagePanelPTZTop,
		imagePanelPTZTopRight,
		imagePanelPTZLeft,
		imagePanelPTZRight,
		imagePanelPTZBottomLeft,
		imagePanelPTZBottom,
		imagePanelPTZBottomRight,
		imagePanelPTZZoomingIn,
		imagePanelPTZPanning
	};

	public enum ImagePanelState_t
	{
		/// <summary>
		/// Implicit numbering makes imagePanelStateCaptured equal to 12.
		/// </summary>
		imagePanelStateNone = 0,
		imagePanelStateDragging,
		imagePanelStateDragAndDrop,
		imagePanelStateZoomingIn,
		imagePanelStateZoomingOut,
		imagePanelStatePanning,
		imagePanelStateRegionMaskingAdd,
		imagePanelStateRegionMaskingRemove,
		imagePanelStateRegionMaskingDraw,
		imagePanelStateROI,
		imagePanelStatePTZ,
		imagePanelStateDragRectangle,
		imagePanelStateCaptured
	};

	public enum ImagePanelAlertType_t
	{
	    alarm = 0,
	    rule = 1,
	};

	/// <summary>
	/// A 144-byte opaque block, larger than any other struct declared here.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=144)]
	public struct ImagePanelNativeImpl
	{
		long _hNativeObj;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8, Size=120)]
	internal struct ImagePanelTextTransactNativeImpl
	{
		long _hNativeObj;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8, Size=32)]
	internal struct ImagePanelAlertControlNativeImpl
	{
		long _hNativeObj;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8, Size=32)]
	internal struct ImagePanelAlertNativeImpl
	{
		long _hNativeObj;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8, Size=120)]
	internal struct ImagePanelDigitalOutputNativeImpl
	{
		long _hNativeObj;
	}

	public enum ZoomCommand_t
	{
	    
	    none = 0,
	    
	    stepIn = 1,
	    
	    stepOut = 2,
	    
	    startZoomIn = 3,
	    
	    startZoomOut = 4,
	    
	    stopZoom = 5,
	};

	/// <summary>
	/// Gives a component both the Windows Forms control it is shown in and the view panel that
	/// contains it.
	/// </summary>
	public interface IImagePanelObserverHost
	{
		System.Windows.Forms.Control WindowControl
		{
			
			get;
		}
		
		GuiClr.App.ViewPanel ParentViewPanel
		{
			
			get;
		}
	};

	/// <summary>
	/// The handler gets a raw pointer instead of a value copy, so handlers must be written in
	/// unsafe code.
	/// </summary>
	public unsafe delegate void DeviceChangeHandler(CmnSys.DeviceAddress *device);

	[StructLayout(LayoutKind.Sequential, Pack=8, Size=16)]
	internal struct HistogramNativeImpl
	{
		long _hNativeObj;
	};
	public unsafe delegate void HistogramPtrHandler(boost.HistogramPtr* p0);


}
namespace If
{
	/// <summary>
	/// These If types follow the same pattern, with sizes of 56 and 88 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=56)]
	internal struct LocalizedString
	{
		long _hNativeObj;
	};
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=88)]
	internal struct ConnectionStatus
	{
		long _hNativeObj;
	};
}
namespace Licensing
{
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=80)]
	internal struct LicenseAbilities
	{
		long _hNativeObj;
	};

}
namespace boost
{
	/// <summary>
	/// Opaque native shared pointer to a histogram; code only points at it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=16)]
	public struct HistogramPtr
	{
		long _hNativeObj;
	};
}
namespace Media
{
	/// <summary>
	/// Size=8 matches the single long field, so this native object is one 8-byte value with no
	/// reserved space.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=8)]
	internal struct BitmapProxy
	{
		long _hNativeObj;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=120)]
	internal struct OverlayBitmap
	{
		long _hNativeObj;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=136)]
	internal struct OverlayRectangle
	{
		long _hNativeObj;
	}
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=136)]
	internal struct OverlayShape
	{
		long _hNativeObj;
	}
	/// <summary>
	/// Like the other Media structs, Overlay keeps its size fixed by Size even though only 8 bytes
	/// are declared.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8, Size=96)]
	internal struct Overlay
	{
		long _hNativeObj;
	};
}
