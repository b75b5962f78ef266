using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
	/// <summary>
	/// An image panel.
	/// </summary>
	public interface IImagePanel : GuiClr.App.IChildPanel, IDisposable
	{
		/// <summary> Raised when the device metadata changes. </summary>
		event MetadataHandler MetadataChanged;
		/// <summary> Raised when the device changes. </summary>
		event VoidHandler DeviceChanged;
		/// <summary> Raised when the input roi changes. </summary>
		event VoidHandler InputRoiChanged;
		/// <summary> Raised when the panel's overlays change. </summary>
		event VoidHandler OverlaysChanged;
		/// <summary> Raised when the timeline object changes. </summary>
		event VoidHandler TimelineChanged;

		/// <summary> The device gid. </summary>
		GuiClr.App.DeviceGid DeviceId { get; set; }
		/// <summary> A time to show in the image panel. </summary>
		DateTime Timestamp { get; set; }
		/// <summary> Gets or sets the overlay flags. </summary>
		GuiClr.App.ImageOverlayTypes Overlays { get; set; }
		/// <summary> Gets the timeline interface. </summary>
		GuiClr.App.IWindowTimeline Timeline { get; }

		/// <summary> Provides a reference to the VideoIntercomOverlayView. </summary>
		VideoIntercomOverlayView VideoIntercomOverlayView { get; }

		/// <summary> Whether this panel can ever allow appearance search. </summary>
		bool AllowAppearanceSearch { get; set; }
		/// <summary> Whether this panel can ever allow teach by example. </summary>
		bool AllowTeachByExample { get; set; }
		/// <summary> Whether unusual filter is allowed. </summary>
		bool AllowUnusualFilter { get; set; }
		/// <summary> Whether or not audio input is enabled. </summary>
		bool AudioInputEnabled { get; set; }
		/// <summary> Whether or not audio output is enabled. </summary>
		bool AudioOutputEnabled { get; set; }
		/// <summary> Whether this panel can close. </summary>
		bool CanClose { get; }
		/// <summary> Can the image panel open in another view. </summary>
		bool CanOpenNewView { get; set; }
		/// <summary> Can this panel perform a snapshot save. </summary>
		bool CanSaveSnapshot { get; }
		/// <summary> Can this panel perform appearance search. </summary>
		bool CanPerformAppearanceSearch { get; }
		/// <summary> Can this panel perform appearance search prototype. </summary>
		bool CanPerformAppearanceSearchPrototype { get; }
		/// <summary> Whether to force the detection box editing control to render. </summary>
		bool ForceDetectionBoxRendering { set; }
		/// <summary> Whether this panel has an alarm. </summary>
		bool HasAlarm { set; }
		/// <summary> Whether this panel is live. </summary>
		bool IsLive { get; }
		/// <summary> Whether this panel is zoomed in. </summary>
		bool IsZoomedIn { get; }
		/// <summary> Gets or sets the input region of interest. </summary>
		Rect InputRoi { get; set; }
		/// <summary> Whether or not the image panel supports mechanical PTZ. </summary>
		bool MechanicalPtz { get; set; }
		/// <summary> Whether to show the audio feed toolbars on startup. </summary>
		bool ShouldShowAudioToolbars { get; set; }
		/// <summary> The name of the camera displayed in the image panel. </summary>
		string CameraName { get; }
		/// <summary> The Interior Sensitivity trigger limit for the
		/// current ROI. </summary>
		double RoiInteriorSensitivityTriggerLimit { get; set; }
		/// <summary> Returns the overlay view's list of decorators. May be null. </summary>
		ICollection<ContentControl> Decorators { get; }

		/// <summary> Gets or sets a reference to the current video intercom object,
		/// if one exists. </summary>
		IVideoIntercomSession VideoIntercomSession { get; set; }

		/// <summary> Instantly zoom in with the provided roi. </summary>
		void AbsoluteZoomIn(Rect roi);
		/// <summary> Animate the image panel to be hot or cold. </summary>
		void AnimateHot(bool hot);
		/// <summary> Replays the video over the given time span. </summary>
		void InstantReplay(TimeSpan replayTimeSpan);
		/// <summary> Opens a panel in a new view. </summary>
		void OpenInView();
		/// <summary> Occurs when there is a change in playback. </summary>
		void PlaybackChanged();
		/// <summary> Save the current view as a snapshot. </summary>
		void SaveSnapshot();
		/// <summary> Sets the analytics distance pair ids. </summary>
		void SetDistancePairObjectIds(ISet<GuiClr.App.ObjectIdPair> pairs);
		/// <summary> Sets the highlighted analytic object ids. </summary>
		void SetHighlightedObjectIds(Dictionary<uint, GuiClr.ImagePanel.Analytics.ClassifiedObjectBoundingBoxColor> highlightedObjectIds);
		/// <summary> Displays the popup imaging adjustments dialog. </summary>
		void ShowDisplayAdjustments(bool isPopup = true);
		/// <summary> Display light settings dialog. </summary>
		void ShowInfraredLedConfig();
		/// <summary> Show only the analytic bounding boxes in the highlighted objects. </summary>
		void ShowOnlyHighlightedDetectionBoxes(bool showOnlyHighlighted);
		/// <summary> Open the streaming properties dialog. </summary>
		void ShowStreamProperties();
		/// <summary> Toggles the audio input on and off for this panel. </summary>
		void ToggleAudioInput();
		/// <summary> Toggles the audio output on and off for this panel. </summary>
		void ToggleAudioOutput();
	}
}
