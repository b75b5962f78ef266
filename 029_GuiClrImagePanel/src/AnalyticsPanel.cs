#if true
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Controls;
using GuiClr.Utils;
using GuiClr.Win32;

#pragma warning disable CA2007 // Consider calling ConfigureAwait on the awaited task. (Technically true, but routinely ignored in the code base.)

namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;
	class AnalyticsPanel : MotionOverlay
	{
		#region Properties

		Rect m_selectedBoxRect = new Rect( 0.0, 0.0, double.MaxValue, double.MaxValue );
		Point m_mousePos = new Point( 0.0, 0.0 );

		const double k_contextMenuMoveArea = 5;

		const int k_debugTextOffset_px = 2;

		bool m_bRenderFaceChipRoi;
		bool m_bRenderSelectedChipRoi;
		bool m_bTradeShowMode;

		ZoomState_t m_zoomState = ZoomState_t.Normal;
		TeachMarkerDeviceView m_view;

		bool m_showOnlyHighlightedBoxes = false;
		int m_boundingBoxDuration;

		bool m_createTeachMarkerPermission = false;
		bool m_bDetectionBoxesEnabledOnDevice = true;
		bool m_bDirectoryAccessAllowed = EagleClr.ConfigItems.GetBoolConfigItem( "CmnClient/Gui", "ImagePanelAllowDirectoryAccess", true );
		bool m_forceDetectionBoxRender = false;
		bool m_bForceConfidenceRender = false;

		public Rect SelectedAppearanceSearchResultChipRect { private get; set; }
		public Rect SelectedFaceSearchResultChipRect       { private get; set; }
		public RectAndDateTime SelectedAppearanceSearchResultInfo { private get; set; } = null;
		public RectAndDateTime SelectedFaceSearchResultInfo       { private get; set; } = null;
		public DateTime Timestamp => ParentImagePanel.Timestamp;

		public bool AnalyticsSelected { get; set; } = false;

		const double k_maxConfidence = 1.0;
		double m_boldConfidence = double.MaxValue;

		DetectionBoxInfo m_analyticsBoxSelected;
		public DetectionBoxInfo AnalyticsBoxSelected
		{
			get
			{
				return m_analyticsBoxSelected;
			}
			set
			{
				m_analyticsBoxSelected = new DetectionBoxInfo( value.m_objectId, value.m_classConfidence, value.m_objectClass, value.m_box, value.m_timestamp );
			}
		}

		public List<uint> HighlightedObjectIDs
		{
			get
			{
				return m_selectedObjectIDs;
			}
			set
			{
				if ( value == null )
				{
					m_selectedObjectIDs.Clear();
				}
				else
				{
					m_selectedObjectIDs = value;
				}

				InvalidateVisual();
			}
		}

		public bool ShowOnlyHighlightedBoxes
		{
			get
			{
				return m_showOnlyHighlightedBoxes;
			}
			set
			{
				m_showOnlyHighlightedBoxes = value;
				InvalidateVisual();
				LogDetectionBoxDisplayStatus_();
			}
		}
		public bool ForceDetectionBoxRender
		{
			get
			{
				return m_forceDetectionBoxRender;
			}
			set
			{
				m_forceDetectionBoxRender = value;
				InvalidateVisual();
				LogDetectionBoxDisplayStatus_();
			}
		}
		bool ClientSettingsAllowRendering_
		{
			get
			{
				return ForceDetectionBoxRender || IsAnalyticOverlayEnabled || ShowOnlyHighlightedBoxes;
			}
		}

		public bool ForceConfidenceRender
		{
			set
			{
				m_bForceConfidenceRender = value;
				InvalidateVisual();
			}
		}

		public double BoldConfidence
		{
			set
			{
				m_boldConfidence = value;
				InvalidateVisual();
			}
		}
		public Geometry Geometry
		{
			set
			{
				if ( value == null )
				{
					m_geometry = value;
					return;
				}
				m_geometry = value.Clone();
				if ( m_geometry.Transform != null )
				{
					m_originalTransform = m_geometry.Transform.Clone();
				}
				else
				{
					m_originalTransform = Transform.Identity;
				}

				ApplyGeometryTransform_();
				InvalidateVisual();
			}
		}

		public AnalyticObjectTypes SelectedObjectTypes { set; get; }

		double RoiInteriorSensitivityTriggerLimit
		{
			set
			{
				if ( ParentImagePanel == null )
				{
					return;
				}
				ParentImagePanel.RoiInteriorSensitivityTriggerLimit = value;
			}
		}

		public DetectionBoxInfo AnalyticsBoxClicked { set; get; }
		public bool AllowTeachByExample => ParentImagePanel != null && ParentImagePanel.AllowTeachByExample;
		public bool AllowAppearanceSearch => ParentImagePanel != null && ParentImagePanel.CanPerformAppearanceSearch && ParentImagePanel.AllowAppearanceSearch;
		public bool AllowAppearanceSearchPrototype => ( ParentImagePanel != null && ParentImagePanel.CanPerformAppearanceSearchPrototype && ParentImagePanel.AllowTeachByExample );

		bool IsAnalyticsSelectable
		{
			get
			{
				if ( ParentImagePanel == null )
				{
					return false;
				}
				if ( m_zoomState != ZoomState_t.Normal )
				{
					return false;
				}

				var bIsPaused = true;
				if ( ParentImagePanel.ParentTabPanelInstance != null )
				{
					bIsPaused = ParentImagePanel.ParentTabPanelInstance.HasPlayback && ParentImagePanel.ParentTabPanelInstance.Playback.Paused;
				}
				if ( AllowAppearanceSearch )
				{
					return true;
				}
				if ( AllowTeachByExample )
				{
					return m_createTeachMarkerPermission && GuiManager.Instance.TeachMarkerViewFactory != null && m_view != null && m_zoomState == ZoomState_t.Normal && ParentImagePanel.StreamMode == StreamMode.Live && bIsPaused;
				}
				return false;
			}
		}

		bool IsAnalyticOverlayEnabled => ParentImagePanel != null && ParentImagePanel.Overlays.HasFlag( ImageOverlayTypes.Analytics );

		bool RenderSelectedChipRoi => IsAnalyticsSelectable && m_bRenderSelectedChipRoi;

		public TeachMarkerDeviceView TeachMarkerDeviceView => m_view;

		#endregion

		List<uint> m_selectedObjectIDs = new List<uint>();
		uint? m_selectedMarkerObjectId = null, m_selectedObjectId = null;
		Action m_unsubscribeEntityInfo;

		IEnumerable<DetectionBoxInfo> m_previousDetectionBoxInfos = new List<DetectionBoxInfo>();

		static EagleClr.Logger ms_logger = new EagleClr.Logger( "GuiClr.ImagePanel.AnalyticsPanel" );

		static bool ms_bBrushColorsInitialized = false;
		static Dictionary<string,Color> ms_customBrushColors = new Dictionary<string, Color>();
		static bool ms_bBrushWidthsInitialized = false;
		static Dictionary<string,double> ms_customBrushWidths = new Dictionary<string, double>();
		static bool ms_bBoxNamesInitialized = false;
		static Dictionary<string,string> ms_customBoxNames = new Dictionary<string, string>();

		public AnalyticsPanel( IImagePanel imagePanel )
		   : base( imagePanel )
		{
			m_bRenderFaceChipRoi = EagleClr.ConfigItems.GetBoolConfigItem( "CmnClient/Gui", "RenderTrackingFaceChipRoi", false );
			m_bRenderSelectedChipRoi = EagleClr.ConfigItems.GetBoolConfigItem( "CmnClient/Gui", "RenderSelectedChipRoi", true );
			m_bTradeShowMode = EagleClr.ConfigItems.GetBoolConfigItem( "CmnClient/Gui", "EnableTradeShowMode", false );
			m_boundingBoxDuration = EagleClr.ConfigItems.GetIntConfigItem( "CmnClient/Gui", "AppearanceBoundingBoxDuration_ms", 250 );

			m_fontSize = EagleClr.ConfigItems.GetIntConfigItem( "CmnClient/Gui", "AppearanceBoundingBoxTextSize", m_fontSize );
		}

		public override void Dispose()
		{
			// Close the Teach Marker view of the current device, if we close this window.

			if ( GuiManager.Instance.TeachMarkerViewFactory != null && m_view != null )
			{
				GuiManager.Instance.TeachMarkerViewFactory.ViewClose( m_view.Device, null, null );
			}

			if ( IsMouseCaptured )
			{
				ReleaseMouseCapture();
				User32.ClipCursor( IntPtr.Zero );
			}

			if ( ParentImagePanel != null )
			{
				ParentImagePanel.DeviceChanged -= OnDeviceChanged_;
			}
			GuiManager.Instance.ClientSettingsManager.OverlaysChanged -= LogDetectionBoxDisplayStatus_;
			m_unsubscribeEntityInfo?.Invoke();
			m_unsubscribeEntityInfo = null;

			GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
			base.Dispose();
		}

		public void OnAnalyticsTeachMarkerSelected( uint? objectId )
		{
			m_selectedMarkerObjectId = objectId;
			HighlightedObjectIDs.Clear();
			if ( objectId != null )
			{
				HighlightedObjectIDs.Add( objectId.Value );
			}

			InvalidateVisual();
		}

		public Rect CalculateNormalizedDetectionBoxFromMetadata_()
		{
			Rect normalizedDetectionBoxOnScreen = new Rect( 0.0, 0.0, 1.0, 1.0 );

			if ( Metadata != null )
			{
				normalizedDetectionBoxOnScreen = GeometryOps.Normalize( AnalyticsBoxClicked.m_box, Metadata.SourceRoi );
				// Add a small padding around the selected box
				normalizedDetectionBoxOnScreen.Inflate( 0.1, 0.1 );
				normalizedDetectionBoxOnScreen = GeometryOps.Clip( normalizedDetectionBoxOnScreen, 0.0, 1.0 );
			}

			return normalizedDetectionBoxOnScreen;
		}

		AppearanceSearchMode m_mode;

		public void BeginAppearanceSearch()
		{
			var normalizedDetectionBoxOnScreen = CalculateNormalizedDetectionBoxFromMetadata_();

			m_mode = GetSearchMode_( m_analyticsBoxSelected.m_objectClass );

			GuiManager.Instance.ShowAppearanceSearchOptions( m_mode, Device, Timestamp, AnalyticsBoxClicked.m_objectId, AnalyticsBoxClicked.m_timestamp, normalizedDetectionBoxOnScreen );
		}

		public void BeginAppearanceSearch( AppearanceSearchContextMenuOption contextMenuOptions )
		{
			var detectionClass = m_analyticsBoxSelected.m_objectClass;
			var normalizedDetectionBoxOnScreen = CalculateNormalizedDetectionBoxFromMetadata_();
			var cameraList = DeviceOps.GetAvailableAppearanceSearchCameraList( Device, GuiManager.Instance.SystemCatalog );
			var ttr = SearchTimeRangeType.None;
			if ( contextMenuOptions.HasFlag( AppearanceSearchContextMenuOption.SearchPriorThis ) )
			{
				ttr = SearchTimeRangeType.Before;
			}
			else if ( contextMenuOptions.HasFlag( AppearanceSearchContextMenuOption.SearchAfterThis ) )
			{
				ttr = SearchTimeRangeType.After;
			}

			if ( cameraList.Any() == false )
			{
				DialogManager.ShowModalMessageBox( Localization.GetString( "DevicesRequiredErrorMessage" ), Localization.GetString( "MainWindowTitle" ), DialogManager.Buttons.Ok, DialogManager.Icon.Error );
				return;
			}
			m_mode = GetSearchMode_( detectionClass );

			var task = GuiManager.Instance.CreateAppearanceSearchTask( m_mode, Device, Timestamp, AnalyticsBoxClicked.m_objectId, AnalyticsBoxClicked.m_timestamp, normalizedDetectionBoxOnScreen, cameraList, ttr );
			GuiManager.Instance.ActiveWindow.AddPanelWithFocus( task.TabPanel );

			task.SearchAsync();
		}

		protected override void OnOverlayLoaded_()
		{
			if ( ParentImagePanel != null )
			{
				ParentImagePanel.DeviceChanged -= OnDeviceChanged_;
				ParentImagePanel.DeviceChanged += OnDeviceChanged_;
				GuiManager.Instance.ClientSettingsManager.OverlaysChanged -= LogDetectionBoxDisplayStatus_;
				GuiManager.Instance.ClientSettingsManager.OverlaysChanged += LogDetectionBoxDisplayStatus_;
			}
			GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
			GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
			OnZoomStateChanged_( ZoomState_t.Normal, GuiManager.Instance.GetStateManager().GetZoomState() );
			OnDeviceChanged_();
		}

		void UpdateEntityInfo_( IEntityInfo entityInfo )
		{
			m_bDetectionBoxesEnabledOnDevice = true;
			if ( Device != null )
			{
				var device = GuiManager.Instance.SystemCatalog.GetEntity( Device ) as EntityInfoCamera;
				if ( device != null )
				{
					m_bDetectionBoxesEnabledOnDevice = !device.Capabilities.HasFlag( CameraCaps.NoBoundingBoxes );
				}
			}

			InvalidateVisual();
			LogDetectionBoxDisplayStatus_();
		}

		void LogDetectionBoxDisplayStatus_()
		{
			if ( ms_logger.IsDebugEnabled() == false ) { return; }
			if ( ParentImagePanel == null )
			{
				ms_logger.Debug( $"Image Panel is null - could not determine detection box display status." );
				return;
			}
			if ( Device == null )
			{
				ms_logger.Debug( $"Selected Device is null - could not determine detection box display status." );
				return;
			}
			var show = true;
			var analyticsOverlay = ParentImagePanel.Overlays.HasFlag( ImageOverlayTypes.Analytics );
			if ( !analyticsOverlay && ShowOnlyHighlightedBoxes == false )
			{
				show = false;
			}
			else if ( !m_bDetectionBoxesEnabledOnDevice && ( !m_forceDetectionBoxRender ) )
			{
				show = false;
			}

			var root = GuiManager.Instance.SystemCatalog.GetRoot( Device );
			var msg = $"Device '{( root != null ? root.Name : Device.ToString() )}' show detection boxes: {( show ? "YES" : "NO" )}, ";
			msg += $" Overlay Enabled: {( analyticsOverlay ? "YES" : "NO" )}, Detection Boxes Enabled on Device: {( m_bDetectionBoxesEnabledOnDevice ? "YES" : "NO" )}, Force Detection Box Rendering: {( m_forceDetectionBoxRender ? "YES" : "NO" )}, Show Only Highlighted Boxes: {( ShowOnlyHighlightedBoxes ? "YES" : "NO" )}";
			ms_logger.Debug( msg );
		}

		protected override void OnMetadataUpdated_()
		{
			if ( Metadata == null )
			{
				return;
			}

			if ( AnalyticsSelected )
			{
				if ( Metadata.DetectionBoxes.Any( db => db.m_objectId == AnalyticsBoxSelected.m_objectId ) )
				{
					AnalyticsBoxSelected = Metadata.DetectionBoxes.First( db => db.m_objectId == AnalyticsBoxSelected.m_objectId );
				}
				else
				{
					AnalyticsSelected = false;
				}
			}
		}

		protected override bool IsRedrawRequired_( IMetadata newMetadata )
		{
			if ( Metadata == null ) { return true; }

			return ( Metadata.DetectionBoxes.SequenceEqual( newMetadata.DetectionBoxes ) == false );
		}

		void OnDeviceChanged_()
		{
			m_unsubscribeEntityInfo?.Invoke();
			m_unsubscribeEntityInfo = null;
			if ( Device != null && ParentImagePanel != null )
			{
				m_createTeachMarkerPermission = ( GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.CreateTeachMarkerNew, Device ) );
				if ( GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.CreateTeachMarkerDetection, Device ) )
				{
					m_createTeachMarkerPermission = true;
				}

				var subscribedDevice = Device;
				GuiManager.Instance.SystemCatalog.EntityInfoChanged[subscribedDevice] += UpdateEntityInfo_;
				m_unsubscribeEntityInfo = () => GuiManager.Instance.SystemCatalog.EntityInfoChanged[subscribedDevice] -= UpdateEntityInfo_;

				UpdateEntityInfo_( GuiManager.Instance.SystemCatalog.GetEntity( Device ) );
			}

			if ( ( m_createTeachMarkerPermission && AllowTeachByExample ) && GuiManager.Instance.TeachMarkerViewFactory != null )
			{
				if ( Device != null )
				{
					// Open a new Teach Marker view for the new device, if we already have one device open.
					if ( m_view == null )
					{
						m_view = GuiManager.Instance.TeachMarkerViewFactory.ViewOpen( Device, null, null, OnTeachMarkerFactoryViewOpenFail_ );
					}
					else if ( Device != m_view.Device )
					{
						GuiManager.Instance.TeachMarkerViewFactory.ViewClose( m_view.Device, null, null );
						m_view = GuiManager.Instance.TeachMarkerViewFactory.ViewOpen( Device, null, null, OnTeachMarkerFactoryViewOpenFail_ );
					}
				}
				else if ( m_view != null )
				{
					GuiManager.Instance.TeachMarkerViewFactory.ViewClose( m_view.Device, null, null );
					m_view = null;
				}
			}

			LogDetectionBoxDisplayStatus_();
		}

		void OnTeachMarkerFactoryViewOpenFail_( Error error )
		{
			if ( ParentImagePanel != null )
			{
				ParentImagePanel.AllowTeachByExample = false;
				ParentImagePanel.AllowAppearanceSearch = false;
			}

			if ( m_view != null )
			{
				GuiManager.Instance.TeachMarkerViewFactory.ViewClose( m_view.Device, null, null );
			}
		}

		protected override void RenderOverlay_( DrawingContext dc )
		{
			if ( Metadata == null )
			{
				return;
			}

			if ( ClientSettingsAllowRendering_ == false )
			{
				return;
			}

			if ( ForceDetectionBoxRender == false && m_bDetectionBoxesEnabledOnDevice == false )
			{
				return;
			}

			var overlays = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays;
			var metadata = Metadata;// Use local copy of Metadata in case it is updated while walking the list

			var chipConfidence = 0.0;
			foreach ( var box in metadata.DetectionBoxes.Where( box => box.m_box.IntersectsWith( metadata.AnalyticsBounds ) ) )
			{
				Rect transformedRect = GetTransformedRect_( box );
				if ( m_geometry != null && MatchesSelectedDetections_( box.m_objectClass ) )
				{
					if ( box.m_classConfidence > chipConfidence && VisualAnalyticGeometry.Intersects( m_geometry, new RectangleGeometry( transformedRect ) ) )
					{
						chipConfidence = box.m_classConfidence;
					}
				}
				var highlight = HighlightedObjectIDs.Contains( box.m_objectId ) || ( box.m_classConfidence >= m_boldConfidence && MatchesSelectedDetections_( box.m_objectClass ) );
				if ( !( m_bTradeShowMode
					|| ( box.m_objectClass != DetectionClass.Motion && box.m_objectClass != DetectionClass.Noise
					|| overlays.HasFlag( ImageOverlayTypes.Motion ) || highlight ) )
					|| ( box.m_objectClass == DetectionClass.TrackedFace && !m_bRenderFaceChipRoi ) )
				{
					continue;
				}
				if ( ( ShowOnlyHighlightedBoxes ) && ( highlight ) )
				{
					RenderDetectionBox_( dc, box, transformedRect, true );
				}
				else if ( !ShowOnlyHighlightedBoxes )
				{
					RenderDetectionBox_( dc, box, transformedRect, highlight );
				}
			}
			RoiInteriorSensitivityTriggerLimit = k_maxConfidence - chipConfidence;
			if ( AnalyticsSelected )
			{
				RenderDetectionBox_( dc, AnalyticsBoxSelected, GetTransformedRect_( AnalyticsBoxSelected ), true );
			}

			if ( RenderSelectedChipRoi )
			{
				var durationHalfWindow = new TimeSpan( 0, 0, 0, 0, m_boundingBoxDuration >> 1 );

				if ( SelectedAppearanceSearchResultInfo != null )
				{
					if ( (SelectedAppearanceSearchResultInfo.ChipTimestamp - metadata.Timestamp).Duration() < durationHalfWindow )
					{
						DrawBoxIfRectAvailable_( SelectedAppearanceSearchResultInfo.ChipRect, m_brushWhite, metadata, dc );
					}
				}
				if ( SelectedFaceSearchResultInfo != null )
				{
					if ( (SelectedFaceSearchResultInfo.ChipTimestamp - metadata.Timestamp).Duration() < durationHalfWindow )
					{
						DrawBoxIfRectAvailable_( SelectedFaceSearchResultInfo.ChipRect, m_brushGreen, metadata, dc );
					}
				}
			}
		}

		bool MatchesSelectedDetections_( DetectionClass detectionClass )
		{
			return (detectionClass == DetectionClass.Human && (SelectedObjectTypes & AnalyticObjectTypes.Person) != 0) ||
					(detectionClass == DetectionClass.Vehicle && (SelectedObjectTypes & AnalyticObjectTypes.Vehicle) != 0);
		}

		void DrawBoxIfRectAvailable_( Rect rect, Brush boxBrush, IMetadata metadata, DrawingContext dc )
		{
			if ( GeometryOps.IsEmptyOrZeroArea( rect ) )
			{
				return;
			}

			var chipRoiInBackground = GeometryOps.Denormalize( rect, new Rect( metadata.SourceRoi.X, metadata.SourceRoi.Y, metadata.SourceRoi.Width, metadata.SourceRoi.Height ) );
			chipRoiInBackground.Transform( TransformMatrix );
			var brush = new Pen( boxBrush, GeometryOps.DeScaleX( 3.0 ) );

			dc.DrawRectangle( null, brush, chipRoiInBackground );
		}

		Rect GetTransformedRect_( DetectionBoxInfo box )
		{
			// Create a transformed rect, relative to the ImagePanel's bounds, for this box
			// (We round the rect so that the box tends to snap to pixel boundaries, reducing blur

			var transformedRect = box.m_box;
			transformedRect.Transform( TransformMatrix );
			var transformedBoundedRect = new Rect( Math.Round( transformedRect.Left ), Math.Round( transformedRect.Top ), Math.Round( transformedRect.Width ), Math.Round( transformedRect.Height ) );
			return transformedBoundedRect;
		}
		void RenderDetectionBox_( DrawingContext dc, DetectionBoxInfo box, Rect transformedRect, bool highlight )
		{
			var bAnalyticsSelectable = false;
			var showConfidenceLabel = false;
			var showObjectId = false;
			var showTimeStampSeconds = false;

			if ( highlight )
			{
				DrawHighlightedBox_( transformedRect, dc, box );
				bAnalyticsSelectable = !AllowTeachByExample && !AllowAppearanceSearch && !AllowAppearanceSearchPrototype;
			}
			else
			{
				var thickness = GetObjectBrushWidth_( box.m_objectClass );

				var pen = ( thickness < 0 ) ? GetObjectPen_( box.m_objectClass ) : GetObjectPen_( box.m_objectClass, thickness );

				dc.DrawRectangle( null, pen, transformedRect );
			}

			var sObjectClass = GetObjectName_( box.m_objectClass );
			var hasName = !sObjectClass.IsNullOrWhiteSpace();

			if ( GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag( ImageOverlayTypes.Motion ) )
			{
				// Debug overlay
				showConfidenceLabel = true;
				showObjectId = true;
				showTimeStampSeconds = box.m_timestamp > DateTimeOps.Epoch;
			}

			var s = "";
			bAnalyticsSelectable = bAnalyticsSelectable || m_bForceConfidenceRender;

			if ( hasName )
			{
				s += $"{sObjectClass}";
			}
			if ( showObjectId )
			{
				s += $"{( s.IsNullOrWhiteSpace() ? "" : " " )}{box.m_objectId}";
			}

			if ( showConfidenceLabel )
			{
				s += $"{( s.IsNullOrWhiteSpace() ? "" : " " )}{box.m_classConfidence.ToString( "P1" )}";
			}
			else if ( bAnalyticsSelectable )
			{
				if ( box.m_classConfidence < 0.01f )
				{
					// Option for visual analytics
					s += $"{( s.IsNullOrWhiteSpace() ? "" : " " )}<1%";
				}
				else
				{
					// Option for visual analytics
					s += $"{( s.IsNullOrWhiteSpace() ? "" : " " )}{box.m_classConfidence.ToString( "P0" )}";
				}
			}

			if ( showTimeStampSeconds )
			{
				var appearanceTimestamp = box.m_timestamp;
				var canvasTimestamp = ParentImagePanel.Timestamp;

				var ts = appearanceTimestamp - canvasTimestamp;

				var diffInt = Convert.ToInt32( ts.TotalMilliseconds.Clip( Int32.MinValue, Int32.MaxValue ) );
				if ( appearanceTimestamp < canvasTimestamp )
					diffInt = -diffInt;

				// Option for visual analytics
				s += $"{( s.IsNullOrWhiteSpace() ? "" : " " )}{diffInt:+0;-0;0}ms";
			}

			if ( hasName | bAnalyticsSelectable | showObjectId | showConfidenceLabel | showTimeStampSeconds )
			{
				var textLocation = new Point( Math.Round( transformedRect.Left ) + k_debugTextOffset_px, Math.Round( transformedRect.Bottom ) + k_debugTextOffset_px );
				RenderText_( dc, s, textLocation );
			}
		}

		bool AnalyticsSelectionChanged_()
		{
			var overlays = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays;
			if ( ParentImagePanel == null || Metadata == null )
			{
				return false;
			}

			if ( IsAnalyticOverlayEnabled == false )
			{
				return false;
			}

			var metadata = Metadata;// Use local copy of Metadata in case it is updated while walking the list

			var detected = false;
			var detectionBox = new DetectionBoxInfo();
			var boundingBox = new Rect( 0.0, 0.0, Double.MaxValue, Double.MaxValue );

			foreach ( var box in metadata.DetectionBoxes )
			{
				var thickness = 1;

				var pen = GetObjectPen_( box.m_objectClass, thickness );
				var boxRect = box.m_box;
				if ( boxRect.Left < metadata.AnalyticsBounds.Left )
					continue;

				if ( boxRect.Top < metadata.AnalyticsBounds.Top )
					continue;

				if ( boxRect.Right > metadata.AnalyticsBounds.Right )
					continue;

				if ( boxRect.Bottom > metadata.AnalyticsBounds.Bottom )
					continue;

				if ( !m_bTradeShowMode && ( box.m_objectClass == DetectionClass.Motion || box.m_objectClass == DetectionClass.Noise ) && !overlays.HasFlag( ImageOverlayTypes.Motion ) )
					continue;

				if ( box.m_objectClass != DetectionClass.Human && box.m_objectClass != DetectionClass.Vehicle )
					continue;

				boxRect.Transform( TransformMatrix );
				boxRect = new Rect( Math.Round( boxRect.Left ), Math.Round( boxRect.Top ), Math.Round( boxRect.Width ), Math.Round( boxRect.Height ) );

				if ( IsAnalyticsSelectable && boxRect.Contains( m_mousePos ) )
				{
					if ( detected )
					{
						if ( boxRect.Width * boxRect.Height < boundingBox.Width * boundingBox.Height )
						{
							detectionBox = box;
							boundingBox = boxRect;
						}
					}
					else
					{
						detectionBox = box;
						boundingBox = boxRect;
						detected = true;
					}
				}
			}
			AnalyticsSelected = detected;

			if ( detected )
			{
				var changed = detectionBox.m_objectId != m_selectedObjectId;
				AnalyticsBoxSelected = detectionBox;
				m_selectedBoxRect = boundingBox;
				m_selectedObjectId = detectionBox.m_objectId;
				return ( changed );
			}
			else
			{
				var changed = m_selectedObjectId != null;
				m_selectedBoxRect = new Rect( 0.0, 0.0, double.MaxValue, double.MaxValue );
				m_selectedObjectId = null;
				return ( changed );
			}
		}

		#region Events

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			m_mousePos = e.GetPosition( this );
			if ( AnalyticsSelectionChanged_() )
			{
				InvalidateVisual();
			}

			Cursor = null;
			if ( IsAnalyticsSelectable && AnalyticsSelected )
				Cursor = System.Windows.Input.Cursors.Hand;
		}

		protected override HitTestResult HitTestCore( PointHitTestParameters hitTestParameters )
		{
			return new PointHitTestResult( this, hitTestParameters.HitPoint );
		}

		void OnZoomStateChanged_( ZoomState_t oldState, ZoomState_t newState )
		{
			m_zoomState = newState;
			if ( m_zoomState == ZoomState_t.HighRes )
			{
				m_zoomState = ZoomState_t.Normal;
			}
		}

		Point m_mouseDownPoint;
		protected override void OnPreviewMouseDown( MouseButtonEventArgs e )
		{
			base.OnPreviewMouseDown( e );
			m_mouseDownPoint = e.GetPosition( this );
		}

		protected override void OnPreviewMouseUp( MouseButtonEventArgs e )
		{
			base.OnPreviewMouseUp( e );
			var mouseUpPoint = e.GetPosition( this );

			if ( AnalyticsSelected && e.ChangedButton == MouseButton.Left )
			{
				if (	Math.Abs( mouseUpPoint.X - m_mouseDownPoint.X ) < k_contextMenuMoveArea &&
						Math.Abs( mouseUpPoint.Y - m_mouseDownPoint.Y ) < k_contextMenuMoveArea )
				{
					AnalyticsBoxClicked = AnalyticsBoxSelected;
					Dispatcher.BeginInvoke( new Action( () => { ShowMenu_(); } ) );
				}
			}
		}

		void ShowMenu_()
		{
			var menu = new AnalyticsPanelMenu( this );
			if ( menu.Items.Count > 0 )
			{
				// Pause the timeline playback if this is being requested while
				// it is running
				if ( ParentImagePanel.ParentTabPanelInstance != null )
				{
					if ( ParentImagePanel.ParentTabPanelInstance.HasPlayback && !ParentImagePanel.ParentTabPanelInstance.Playback.Paused )
					{
						ParentImagePanel.ParentTabPanelInstance.Playback.Pause();
					}
				}
				menu.IsOpen = true;
			}
		}

		#endregion

		Pen GetObjectPen_( DetectionClass objectClass, double thickness = 1.0 )
		{
			var brush = GetObjectBrush_( objectClass );
			brush.Opacity = 1.0;
			return new Pen( brush, GeometryOps.DeScaleX( thickness ) );
		}

		Brush GetObjectBrush_( DetectionClass objectClass )
		{
			var optionalColor = GetObjectBrushColor_( objectClass );
			if ( optionalColor.HasValue )
			{
				return new SolidColorBrush( optionalColor.Value );
			}

			switch ( objectClass )
			{
				case DetectionClass.Human:
					return m_brushRed;

				case DetectionClass.Vehicle:
					return m_brushBlue;

				case DetectionClass.Motion:
					return m_brushYellow;

				case DetectionClass.Fire:
					return m_brushBlue;

				case DetectionClass.TrackedFace:
					return m_brushGreen;

				case DetectionClass.Noise:
					return m_brushWhite;

				default:
					return m_brushWhite;
			}
		}

		Color? GetObjectBrushColor_( DetectionClass objectClass )
		{
			if ( !ms_bBrushColorsInitialized )
			{
				// We need to initialize once first time to read config values.
				ms_customBrushColors = ImagePanelOps.CreateCustomBrushColors( EagleClr.ConfigItems.GetStringConfigItem( "CmnClient/Gui", "AppearanceBoundingBoxColors", String.Empty ) );
				ms_bBrushColorsInitialized = true;
			}

			var objectClassName = DetectionClassStringConverter.DetectionClassToLocalizedString( objectClass );
			if ( ms_customBrushColors.TryGetValue( objectClassName, out var colorObject ) )
			{
				return colorObject;
			}

			return null;
		}

		double GetObjectBrushWidth_( DetectionClass objectClass )
		{
			if ( !ms_bBrushWidthsInitialized )
			{
				// We need to initialize once first time to read config values.
				ms_customBrushWidths = ImagePanelOps.CreateCustomBrushWidths( EagleClr.ConfigItems.GetStringConfigItem( "CmnClient/Gui", "AppearanceBoundingBoxWidths", String.Empty ) );
				ms_bBrushWidthsInitialized = true;
			}

			var objectClassName = DetectionClassStringConverter.DetectionClassToLocalizedString( objectClass );
			if ( ms_customBrushWidths.TryGetValue( objectClassName, out var width ) )
			{
				return width;
			}
			return -1;
		}

		string GetObjectName_( DetectionClass objectClass )
		{
			if ( !ms_bBoxNamesInitialized )
			{
				// We need to initialize once first time to read config values.
				ms_customBoxNames = ImagePanelOps.CreateCustomBoxNames( EagleClr.ConfigItems.GetStringConfigItem( "CmnClient/Gui", "AppearanceBoundingBoxNames", String.Empty ) );
				ms_bBoxNamesInitialized = true;
			}

			var objectClassName = DetectionClassStringConverter.DetectionClassToLocalizedString( objectClass );
			if ( ms_customBoxNames.TryGetValue( objectClassName, out var name ) )
			{
				return name;
			}

			return "";
		}

		void DrawHighlightedBox_( Rect rect, DrawingContext dc, DetectionBoxInfo box )
		{
			var detectionClass = DetectionClass.Human;

			// If not detected or tracked object, just use human bounds
			if ( box.m_objectClass != DetectionClass.Human && box.m_objectClass != DetectionClass.Vehicle && box.m_objectClass != DetectionClass.TrackedFace )
			{
				detectionClass = DetectionClass.Human;
			}
			else
			{
				detectionClass = box.m_objectClass;
			}

			var pen = GetObjectPen_( detectionClass, 3.0 );
			dc.DrawRectangle( null, pen, rect );
		}

		AppearanceSearchMode GetSearchMode_( DetectionClass detectionClass )
		{
			if ( detectionClass == DetectionClass.Human )
			{
				return AppearanceSearchMode.Person;
			}

			return AppearanceSearchMode.Vehicle;
		}

		Geometry m_geometry;
		Transform m_originalTransform;
		void ApplyGeometryTransform_()
		{
			if ( m_geometry == null || m_originalTransform == null )
			{
				return;
			}

			m_geometry.Transform = new TransformGroup()
			{
				Children =
					{
						m_originalTransform,
						new MatrixTransform( TransformMatrix )
					}
			};
		}

		protected override void UpdateMatrix_( IMetadata newMetadata )
		{
			base.UpdateMatrix_( newMetadata );
			ApplyGeometryTransform_();
		}
	}
}

#pragma warning restore CA2007
#endif
