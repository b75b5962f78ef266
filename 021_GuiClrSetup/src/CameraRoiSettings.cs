using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls.GridView;

using EagleClr;
using GuiClr.App;
using GuiClr.Client;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.Utils;
using GuiClr.UserMgmt;

using GidLookup = System.Collections.Generic.Dictionary<GuiClr.App.ClusterGid, GuiClr.App.ClusterInfo>;

namespace GuiClr.Setup
{
    /// <summary>
    /// Edits a camera's region of interest in sensor pixels. Left and top must lie between the
    /// outer and inner bounds, right and bottom between inner and outer, and the size must be at
    /// least k_minRoiWidth by k_minRoiHeight. Edits are sent to the device through m_roiProxy.
    /// </summary>
    public class CameraRoiSettings : DirectorySetupPage
    {
        public CameraRoiSettings() : base(true)
        {
            SetupButtons = SetupButtonType.Ok | SetupButtonType.Cancel | SetupButtonType.Apply | SetupButtonType.Defaults;
        }

		//-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Static accessor for page information
		/// </summary>
		/// 
		public static ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<CameraRoiSettings>(
					EagleClr.Localization.GetString("ROISetupPageText"),
					ResourceLoader.GetSvgSource("SvgIconsSetupDimensions"),
					EagleClr.Localization.GetString("SetupCategoryDeviceImages"),
					OnSetupAvailabilityChanged_);
			}
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		/// Checks whether the ROI page is available for the selected device.
		/// </summary>
		/// <param name="info">The mutable grid roster hook for determining availablity</param>
		/// <returns>True if the page is available, false otherwise.</returns>
		///
		protected static bool OnSetupAvailabilityChanged_(
			ref SetupAvailabilityInfo info)
		{
			// The page is offered only for a non-root device that the user may update options on
			// and whose setup reports tracking capability.
			if (info.gid.Type != GidType.Device)
				return false;
			var deviceGid = info.gid as DeviceGid;
			if (deviceGid == null || deviceGid.IsRoot)
				return false;

			if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UpdateCameraOptions, deviceGid.ToClusterGid))
				return false;

			// Rather than just checking camera capabilities, it would be safer against potential version incompatibility
			// to just check for the existence of the related setup data. In practice, it is helpful to be able to add
			// ROI information manually for testing purposes.
			var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
			if (root == null || root.SetupInfo == null)
				return false;
			if (!root.SetupInfo.GeneralCaps.HasFlag(SetupGeneralCaps.Tracking))
				return false;

			return true;
		}

		//-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Attaches to the ROI setup data of the selected device and opens the view.
		/// </summary>
		/// 
		protected override void OnSelectObject_()
		{
			var gid = SelectedObject as DeviceGid;
			if (gid == null)
				return;

			Device = gid;

			// Attach to input
			AttachToDirectory_(out m_roiProxy, "Setup/Devices/" + gid.DeviceIdString + "/Acquisition/RoiRect");
			m_roiProxy.EntryReceived += OnRoiReceived_;
			OpenView_();
		}

		//-------------------------------------------------------------------------------------------------
		/// <summary>
		/// Consumes ROI information and applies to user interface
		/// </summary>
		/// 
        private void OnRoiReceived_()
        {
			var roiRect = m_roiProxy.Value as IotaU32Array;
			var options = m_roiProxy.GetAttribute("options") as IotaU32Array;

            // Expects four values (left, top, right, bottom) and twelve options. Anything else is
            // ignored, and the previous bounds stay in place.
            if (roiRect == null || options == null || roiRect.Value.Count != 4 || options.Value.Count != 12)
                return;

			var rectList = roiRect.Value;
			var optionsList = options.Value;

			m_innerBounds = new Int32Rect(
				(int)optionsList[2],
				(int)optionsList[5],
				(int)(optionsList[7] - optionsList[2]),
				(int)(optionsList[10] - optionsList[5]));
			// Outer endpoints are inclusive, hence the +1. For example, options 0 and 1919 give X
			// 0 and Width 1920.
			m_outerBounds = new Int32Rect(
				(int)optionsList[0],
				(int)optionsList[3],
				(int)(optionsList[6] - optionsList[0]) + 1,
				(int)(optionsList[9] - optionsList[3]) + 1);

			// The received rect is also inclusive: 0,0,1279,719 becomes 1280x720 at 0,0.
			m_currentBounds = new Int32Rect(
				(int)rectList[0],
				(int)rectList[1],
				(int)(rectList[2] - rectList[0]) + 1,
				(int)(rectList[3] - rectList[1]) + 1);
			// Marks the received value as committed so it is not sent straight back to the device.
			m_committedBounds = m_currentBounds;

			// A degenerate outer size keeps the previous ratio (initially 1) and avoids dividing
			// by zero.
			if (m_outerBounds.Width > 0 && m_outerBounds.Height > 0)
				m_aspectRatio = (double)m_outerBounds.Width / m_outerBounds.Height;

			m_normalizedRoi = GeometryOps.Normalize(m_currentBounds, m_outerBounds);

			RaisePropertyChanged_(nameof(Left), nameof(Top), nameof(Width), nameof(Height), nameof(NormalizedRoi), nameof(NormalizedTrackingRoi), nameof(AspectRatio));
        }
		
		public DeviceGid Device
		{
			get
			{
				return m_device;
			}
			private set
			{
				SetValue_(ref m_device, value, nameof(Device));
			}
		}

		/// <summary>
		/// Left and Top are relative to the outer origin. Setting them keeps the width, so the
		/// opposite side moves too and both sides are validated. The result may slide away from the
		/// requested value.
		/// </summary>
		public int Left
		{
			get
			{
				return m_currentBounds.X - m_outerBounds.X;
			}
			set
			{
				// Actual could slide some
				var roi = m_currentBounds;
				roi.X = value + m_outerBounds.X;
				SubmitBounds_(roi, ValidateSide.Left | ValidateSide.Right, true);
			}
		}

		public int Top
		{
			get
			{
				return m_currentBounds.Y - m_outerBounds.Y;
			}
			set
			{
				// Actual could slide some
				var roi = m_currentBounds;
				roi.Y = value + m_outerBounds.Y;
				SubmitBounds_(roi, ValidateSide.Top | ValidateSide.Bottom, true);
			}
		}

		/// <summary>
		/// Changing the size moves only the right or bottom side, so only that side is validated.
		/// </summary>
		public int Width
		{
			get
			{
				return m_currentBounds.Width;
			}
			set
			{
				// Doesn't grow, shouldn't need to collapse
				var roi = m_currentBounds;
				roi.Width = value;
				SubmitBounds_(roi, ValidateSide.Right, true);
			}
		}

		public int Height
		{
			get
			{
				return m_currentBounds.Height;
			}
			set
			{
				// Doesn't grow, shouldn't need to collapse
				var roi = m_currentBounds;
				roi.Height = value;
				SubmitBounds_(roi, ValidateSide.Bottom, true);
			}
		}

		public double AspectRatio
		{
			get
			{
				return m_aspectRatio;
			}
		}

		public Rect NormalizedRoi
		{
			get
			{
				return m_normalizedRoi;
			}
			set
			{
				SetNormalizedRoi_(value, true);
			}
		}

		/// <summary>
		/// Same rect as NormalizedRoi, but the setter only updates the display and never writes to
		/// the device.
		/// </summary>
		public Rect NormalizedTrackingRoi
		{
			get
			{
				return m_normalizedRoi;
			}
			set
			{
				SetNormalizedRoi_(value, false);
			}
		}

		private void SetNormalizedRoi_(Rect value, bool bCommit)
		{
			// First determine where the adjusted sides end up after geometric normalization
			var targetBounds = GeometryOps.Denormalize(value, m_outerBounds);
			var actualRoi = m_currentBounds;
			var sidesAdjusted = (ValidateSide)0;

			// A difference of one pixel or less is treated as rounding from the normalize round
			// trip. That side is left untouched and unvalidated.
			if (Math.Abs(targetBounds.GetLeft() - m_currentBounds.GetLeft()) > 1)
			{
				actualRoi = actualRoi.SetLeft(targetBounds.GetLeft());
				sidesAdjusted |= ValidateSide.Left;
			}
			if (Math.Abs(targetBounds.GetRight() - m_currentBounds.GetRight()) > 1)
			{
				actualRoi = actualRoi.SetRight(targetBounds.GetRight());
				sidesAdjusted |= ValidateSide.Right;
			}
			if (Math.Abs(targetBounds.GetTop() - m_currentBounds.GetTop()) > 1)
			{
				actualRoi = actualRoi.SetTop(targetBounds.GetTop());
				sidesAdjusted |= ValidateSide.Top;
			}
			if (Math.Abs(targetBounds.GetBottom() - m_currentBounds.GetBottom()) > 1)
			{
				actualRoi = actualRoi.SetBottom(targetBounds.GetBottom());
				sidesAdjusted |= ValidateSide.Bottom;
			}

			// Adjust as necessary to enforce constraints
			SubmitBounds_(actualRoi, sidesAdjusted, bCommit);
		}

		/// <summary>
		/// Sides that will be compared to their corresponding outer bounds.
		/// </summary>
		[Flags]
		private enum ValidateSide
		{
			Left = 0x1,
			Top = 0x2,
			Right = 0x4,
			Bottom = 0x8,
		}

		/// <summary>
		/// Left and top are limited by the minimum size before they are clipped. With outer
		/// 0..1920, right 1000 and a requested left of 800, left becomes min(800, 360, 1280) = 360.
		/// It is then clipped into outer left..inner left.
		/// </summary>
		private void SubmitBounds_(Int32Rect bounds, ValidateSide sidesToValidate, bool bCommit)
		{
			// The order of operations matter for consistency. Dependant sides must
			// be collapsed before being clipped against the outer bounds. See unit
			// test examples for expected behavior.
			if (sidesToValidate.HasFlag(ValidateSide.Left))
			{
				// Enforce min width constraint first so that we'll only shift it minimally before snapping it to the left outer bound
				bounds = bounds.SetLeft(Math.Min(bounds.GetLeft(), Math.Min(bounds.GetRight() - k_minRoiWidth, m_outerBounds.GetRight() - k_minRoiWidth)));
				bounds = bounds.SetLeft(NumericOps.Clip(bounds.GetLeft(), m_outerBounds.GetLeft(), m_innerBounds.GetLeft()));
			}
			if (sidesToValidate.HasFlag(ValidateSide.Top))
			{
				// Enforce min height constraint first so that we'll only shift it minimally before snapping it to the top outer bound
				bounds = bounds.SetTop(Math.Min(bounds.GetTop(), Math.Min(bounds.GetBottom() - k_minRoiHeight, m_outerBounds.GetBottom() - k_minRoiHeight)));
				bounds = bounds.SetTop(NumericOps.Clip(bounds.GetTop(), m_outerBounds.GetTop(), m_innerBounds.GetTop()));
			}

			// Clip first, then widen. Once left has been validated it is at most outer right minus
			// the minimum, so widening from it stays inside the outer bound.
			if (sidesToValidate.HasFlag(ValidateSide.Right))
			{
				bounds = bounds.SetRight(NumericOps.Clip(bounds.GetRight(), m_innerBounds.GetRight(), m_outerBounds.GetRight()));
				bounds = bounds.SetRight(Math.Max(bounds.GetRight(), bounds.GetLeft() + k_minRoiWidth));
			}

			if (sidesToValidate.HasFlag(ValidateSide.Bottom))
			{
				bounds = bounds.SetBottom(NumericOps.Clip(bounds.GetBottom(), m_innerBounds.GetBottom(), m_outerBounds.GetBottom()));
				bounds = bounds.SetBottom(Math.Max(bounds.GetBottom(), bounds.GetTop() + k_minRoiHeight));
			}

			// Notify regardless, but only actually commit changes to engine at a filtered rate
			var previousBounds = m_currentBounds;
			m_currentBounds = bounds;
			m_normalizedRoi = GeometryOps.Normalize(m_currentBounds, m_outerBounds);

			if (previousBounds.X != m_currentBounds.X)
				RaisePropertyChanged_(nameof(Left));
			if (previousBounds.Y != m_currentBounds.Y)
				RaisePropertyChanged_(nameof(Top));
			if (previousBounds.Width != m_currentBounds.Width)
				RaisePropertyChanged_(nameof(Width));
			if (previousBounds.Height != m_currentBounds.Height)
				RaisePropertyChanged_(nameof(Height));

			RaisePropertyChanged_(nameof(NormalizedTrackingRoi));

			// Only committing calls raise NormalizedRoi and write to the device. The write is
			// skipped when bounds equal the last committed value.
			if (bCommit)
			{
				RaisePropertyChanged_(nameof(NormalizedRoi));
				if (m_committedBounds != bounds)
				{
					m_committedBounds = bounds;

					// m_roiProxy is null until a device is selected. Right and bottom go out as
					// inclusive ends, so X 0 with Width 1280 is sent as 0 and 1279.
					if (m_roiProxy != null)
					{
						// iota format is inclusive endpoints
						var roiList = new List<uint>() { (uint)bounds.GetLeft(), (uint)bounds.GetTop(),
														 (uint)(bounds.GetRight() - 1), (uint)(bounds.GetBottom() - 1) };
						var roiIota = new IotaU32Array(roiList);
						m_roiProxy.Value = roiIota;
					}
				}
			}
		}

		protected override void OnRestoreDefaults_()
		{
			base.OnRestoreDefaults_();

			// Reset directly to the max field of view, even if tracking was enabled
			SubmitBounds_(m_outerBounds, 0, true);
		}
		
		private GuiClr.App.IotaParameterProxy m_roiProxy;
		private Int32Rect m_currentBounds;			// Current ROI bounds being displayed
		private Int32Rect m_committedBounds;		// Last committed ROI bounds
		/// <summary>
		/// Filled only by OnRoiReceived_; all-zero until the first valid entry arrives.
		/// </summary>
		private Int32Rect m_outerBounds;
		private Int32Rect m_innerBounds;
		private GuiClr.App.DeviceGid m_device;
		private Rect m_normalizedRoi;
		/// <summary>
		/// Stays 1 until outer bounds with a positive size are received.
		/// </summary>
		private double m_aspectRatio = 1;

		// Based on tiling constraints (refined from the 'initial tiling constraints' of 320x240)
		private const int k_minRoiWidth = 640;
		private const int k_minRoiHeight = 480;
    }
}
