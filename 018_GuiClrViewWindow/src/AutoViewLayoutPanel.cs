/*
 * Shows one ImagePanel per device in the bound Devices collection and arranges them by setting the
 * inherited Layout from the device count, MaxRows, MaxCols, Orientation and IsLayoutToGrid. Panels
 * exist only while the panel is loaded and inside its AnimatingPanel scroll area;
 * UpdateShouldShowChildren_ tracks that in m_bShouldShowChildren and UpdateChildren_ rebuilds all
 * children when it flips. Change notifications from an observable Devices list are applied to
 * Children one item at a time, and CreateLayout_ runs after each one. Stream mode, overlays, ROI
 * and the active state are pushed to the existing ImagePanel children whenever their properties
 * change.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using EagleClr;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.App;
using System.Windows;
using System.Windows.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
	internal class AutoViewLayoutPanel : ViewLayoutPanel
	{
		#region Fields

		/// <summary>
		/// True only while IsLoaded and the attached IsInScrollArea are both true. While false,
		/// Children is kept empty and collection notifications are turned into resets.
		/// </summary>
		bool m_bShouldShowChildren;
		/// <summary>
		/// Watches the read-only attached IsInScrollArea property on this panel. A plain property
		/// callback cannot be used here, because the property belongs to AnimatingPanel.
		/// </summary>
		PropertyChangeNotifier m_propertyNotifier;

		#endregion

		#region Constructors

		public AutoViewLayoutPanel()
		{
			// Starts with a 1 by 1 layout. CreateLayout_ replaces it once there is at least one
			// device within the MaxRows by MaxCols limit.
			Layout = new Layout(1, 1);
			Loaded += OnIsLoadedChanged_;
			Unloaded += OnIsLoadedChanged_;
			m_propertyNotifier = new PropertyChangeNotifier(this, AnimatingPanel.IsInScrollAreaPropertyKey.DependencyProperty);
			m_propertyNotifier.ValueChanged += OnIsInScrollAreaChanged_;
		}

		private void OnIsInScrollAreaChanged_(object sender, EventArgs e)
		{
			// UpdateShouldShowChildren_ only rebuilds when visibility flips. The active pass
			// afterwards also covers children that are kept.
			UpdateShouldShowChildren_();
			UpdateChildrenActive_();
		}

		#endregion

		#region Properties

		public IEnumerable<DeviceGid> Devices
		{
			get { return (IEnumerable<DeviceGid>)GetValue(DevicesProperty); }
			set { SetValue(DevicesProperty, value); }
		}
		public static readonly DependencyProperty DevicesProperty =
			DependencyProperty.Register("Devices", typeof(IEnumerable<DeviceGid>), typeof(AutoViewLayoutPanel), new PropertyMetadata(null, OnDevicesChanged_));
		private static void OnDevicesChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = dependencyObject as AutoViewLayoutPanel;
			if (autoViewLayoutPanel == null)
				return;
			// Detaches from the old list so that it no longer edits Children after it has been
			// replaced.
			if (e.OldValue is INotifyCollectionChanged)
				(e.OldValue as INotifyCollectionChanged).CollectionChanged -= autoViewLayoutPanel.OnDeviceCollectionChanged_;
			// Only an ObservableCollection<DeviceGid> gets subscribed, because of the as cast. Any
			// other enumerable is still shown on rebuild, but later changes to it are not tracked.
			autoViewLayoutPanel.SetSelectedDevicesList_(e.NewValue as ObservableCollection<DeviceGid>);
			// When the panel is hidden, nothing is built now. The rebuild happens when
			// UpdateShouldShowChildren_ sets the flag.
			if (autoViewLayoutPanel.m_bShouldShowChildren)
				autoViewLayoutPanel.UpdateChildren_();
		}

		public bool AllowTeachByExample
		{
			get { return (bool)GetValue(AllowTeachByExampleProperty); }
			set { SetValue(AllowTeachByExampleProperty, value); }
		}
		public static readonly DependencyProperty AllowTeachByExampleProperty =
			DependencyProperty.Register("AllowTeachByExample", typeof(bool), typeof(AutoViewLayoutPanel), new PropertyMetadata(false));

		public bool AllowAppearanceSearch
		{
			get { return (bool)GetValue(AllowAppearanceSearchProperty); }
			set { SetValue(AllowAppearanceSearchProperty, value); }
		}
		public static readonly DependencyProperty AllowAppearanceSearchProperty =
			DependencyProperty.Register("AllowAppearanceSearch", typeof(bool), typeof(AutoViewLayoutPanel), new PropertyMetadata(false));

		private const int k_defaultMaxRows = 8;
		public int MaxRows
		{
			get { return (int)GetValue(MaxRowsProperty); }
			set { SetValue(MaxRowsProperty, value); }
		}
		public static readonly DependencyProperty MaxRowsProperty =
			DependencyProperty.Register("MaxRows", typeof(int), typeof(AutoViewLayoutPanel), new PropertyMetadata(k_defaultMaxRows, OnMaxRowsChanged_));
		private static void OnMaxRowsChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			// Only the layout is recomputed. Existing children are neither added nor removed until
			// the next rebuild or collection change.
			autoViewLayoutPanel.CreateLayout_();
		}

		private void SetSelectedDevicesList_(IList<DeviceGid> list)
		{
			// Removing before adding keeps exactly one subscription when the same list is set
			// again.
			if (list is INotifyCollectionChanged)
				(list as INotifyCollectionChanged).CollectionChanged -= OnDeviceCollectionChanged_;

			if (list is INotifyCollectionChanged)
				(list as INotifyCollectionChanged).CollectionChanged += OnDeviceCollectionChanged_;
		}

		private void OnDeviceCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Starting indexes are only search hints for FindChildIndex_, which wraps around all
			// children. A hint of -1, used when the index is unknown, is clipped into range first.
			var oldIndex = NumericOps.Clip(e.OldStartingIndex, 0, Children.Count - 1);
			// The upper bound is Count rather than Count - 1, so new items can be inserted at the
			// end.
			var newIndex = NumericOps.Clip(e.NewStartingIndex, 0, Children.Count);

			var action = e.Action;
			// If the auto view layout panel is hidden for some reason, we could lost track of devices being added using notifications.
			// To make sure that we capture all the devices on startup, we can reset and add them all in when shown
			if (!m_bShouldShowChildren)
				action = NotifyCollectionChangedAction.Reset;

			switch (action)
			{
				case NotifyCollectionChangedAction.Add:
				{
					// Consecutive new items go to consecutive positions. For example, two items at
					// NewStartingIndex 3 land at 3 and 4.
					foreach (var obj in e.NewItems)
					{
						AddPanel_(obj, newIndex);
						++newIndex;
					}
					break;
				}
				case NotifyCollectionChangedAction.Remove:
				{
					foreach (var obj in e.OldItems)
					{
						var index = FindChildIndex_(obj, oldIndex);
						if (index >= 0)
						{
							var imagePanel = Children[index] as ImagePanel.ImagePanel;
							// Each removed ImagePanel is disposed before it leaves Children.
							if (imagePanel != null)
								imagePanel.Dispose();
							Children.RemoveAt(index);
							if (oldIndex >= 0)
								++oldIndex;
						}
					}
					break;
				}
				case NotifyCollectionChangedAction.Move:
				{
					foreach (var obj in e.OldItems)
					{
						var index = FindChildIndex_(obj, oldIndex);
						if (index >= 0)
						{
							var uiElement = Children[index];
							Children.RemoveAt(index);
							// newIndex was clipped against the count before the removal. The
							// insert position is therefore taken from the collection's own new
							// index.
							Children.Insert(newIndex, uiElement);
							++newIndex;
						}
						if (oldIndex >= 0)
							++oldIndex;
					}
					break;
				}
				case NotifyCollectionChangedAction.Replace:
				{
					// A replace with mismatched counts returns before CreateLayout_, so the layout
					// is left unchanged.
					if (e.OldItems.Count != e.NewItems.Count)
						return;
					for (int i = 0; i < e.OldItems.Count && i < e.NewItems.Count; ++i)
					{
						var index = FindChildIndex_(e.OldItems[i], oldIndex);
						if (index >= 0)
						{
							if (Children[index] is ImagePanel.ImagePanel)
								((ImagePanel.ImagePanel)Children[index]).Dispose();

							Children.RemoveAt(index);
							// The replacement is inserted at the slot the old panel held, which
							// keeps the order of Children matching the device list.
							AddPanel_(e.NewItems[i], index);
						}
						if (oldIndex >= 0)
							++oldIndex;
					}
					break;
				}
				case NotifyCollectionChangedAction.Reset:
				{
					for (int i = 0; i < Children.Count; ++i)
						ControlOps.DisposeChildren(Children[i]);
					Children.Clear();
					break;
				}
			}
			CreateLayout_();
		}

		/// <summary>
		/// Returns the index of the ImagePanel showing this device, or -1. The search starts at the
		/// hint and wraps. With 5 children and a start of 3, it checks 3, 4, 0, 1, 2, so a stale
		/// hint still finds the panel.
		/// </summary>
		private int FindChildIndex_(object obj, int startingIndex)
		{
			var deviceId = obj as DeviceGid;
			if (deviceId == null)
				return -1;
			var s = NumericOps.Clip(startingIndex, 0, Children.Count - 1);
			for (int i = 0; i < Children.Count; ++i)
			{
				var j = (i + s) % Children.Count;
				var o = Children[j];
				// Matching uses DeviceGid equality, and children that are not ImagePanels are
				// skipped.
				if (o is ImagePanel.ImagePanel && ((ImagePanel.ImagePanel)o).DeviceId == deviceId)
					return j;
			}
			return -1;
		}

		private void AddPanel_(object obj, int index)
		{
			// Each new panel takes the panel's current settings. StreamGroupSource,
			// AllowTeachByExample, AllowAppearanceSearch and IsDigitalPtzMouseActionsEnabled have
			// no change callbacks, so panels pick up new values for these only when they are
			// created.
			index = NumericOps.Clip(index, 0, Children.Count);
			var imagePanel = new ImagePanel.ImagePanel();
			imagePanel.StreamGroup = StreamGroupSource;
			imagePanel.StreamMode = StreamMode;
			// The overlays shown are the intersection of the requested and the allowed flags.
			imagePanel.Overlays = ImagePanelOverlays & AllowedImagePanelOverlays;
			imagePanel.IsDigitalPtzMouseActionsEnabled = IsDigitalPtzMouseActionsEnabled;
			// This uses the same rule as UpdateChildrenActive_: a panel is active only while the
			// panel is Active and inside the scroll area.
			imagePanel.Active = Active && AnimatingPanel.GetIsInScrollArea(this);
			imagePanel.InputRoi = Roi;
			imagePanel.AllowTeachByExample = AllowTeachByExample;
			imagePanel.AllowAppearanceSearch = AllowAppearanceSearch;
			imagePanel.DeviceId = obj as DeviceGid;
			Children.Insert(index, imagePanel);
		}

		private const int k_defaultMaxCols = 8;
		public int MaxCols
		{
			get { return (int)GetValue(MaxColsProperty); }
			set { SetValue(MaxColsProperty, value); }
		}
		public static readonly DependencyProperty MaxColsProperty =
			DependencyProperty.Register("MaxCols", typeof(int), typeof(AutoViewLayoutPanel), new PropertyMetadata(k_defaultMaxCols, OnMaxColsChanged_));
		private static void OnMaxColsChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.CreateLayout_();
		}

		private const Orientation k_defaultOrientation = Orientation.Horizontal;
		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(Orientation), typeof(AutoViewLayoutPanel), new PropertyMetadata(k_defaultOrientation, OnOrientationChanged_));
		private static void OnOrientationChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.CreateLayout_();
		}

		private const StreamMode k_defaultStreamMode = StreamMode.HighRes;
		public StreamMode StreamMode
		{
			get { return (StreamMode)GetValue(StreamModeProperty); }
			set { SetValue(StreamModeProperty, value); }
		}
		public static readonly DependencyProperty StreamModeProperty =
			DependencyProperty.Register("StreamMode", typeof(StreamMode), typeof(AutoViewLayoutPanel), new PropertyMetadata(k_defaultStreamMode, OnStreamModeChanged_));
		private static void OnStreamModeChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.UpdateStreamMode_();
		}

		public DateTime PlaybackTime
		{
			get { return (DateTime)GetValue(PlaybackTimeProperty); }
			set { SetValue(PlaybackTimeProperty, value); }
		}
		public static readonly DependencyProperty PlaybackTimeProperty =
			DependencyProperty.Register("PlaybackTime", typeof(DateTime), typeof(AutoViewLayoutPanel), new PropertyMetadata(DateTime.Now, OnPlaybackTimeChanged_));
		private static void OnPlaybackTimeChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{

			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.UpdatePlaybackTime_();
		}

		public IStreamGroupSource StreamGroupSource
		{
			get { return (IStreamGroupSource)GetValue(StreamGroupSourceProperty); }
			set { SetValue(StreamGroupSourceProperty, value); }
		}
		public static readonly DependencyProperty StreamGroupSourceProperty =
			DependencyProperty.Register("StreamGroupSource", typeof(IStreamGroupSource), typeof(AutoViewLayoutPanel), new PropertyMetadata(null));

		public bool Active
		{
			get { return (bool)GetValue(ActiveProperty); }
			set { SetValue(ActiveProperty, value); }
		}
		public static readonly DependencyProperty ActiveProperty =
			DependencyProperty.Register("Active", typeof(bool), typeof(AutoViewLayoutPanel), new PropertyMetadata(false, OnActiveChanged_));
		private static void OnActiveChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.UpdateChildrenActive_();
		}

		public bool IsDigitalPtzMouseActionsEnabled
		{
			get { return (bool)GetValue(IsDigitalPtzMouseActionsEnabledProperty); }
			set { SetValue(IsDigitalPtzMouseActionsEnabledProperty, value); }
		}
		public static readonly DependencyProperty IsDigitalPtzMouseActionsEnabledProperty =
			DependencyProperty.Register("IsDigitalPtzMouseActionsEnabled", typeof(bool), typeof(AutoViewLayoutPanel), new PropertyMetadata(true));

		public bool IsLayoutToGrid
		{
			get { return (bool)GetValue(IsLayoutToGridProperty); }
			set { SetValue(IsLayoutToGridProperty, value); }
		}
		public static readonly DependencyProperty IsLayoutToGridProperty =
			DependencyProperty.Register("IsLayoutToGrid", typeof(bool), typeof(AutoViewLayoutPanel), new PropertyMetadata(false));

		public ImageOverlayTypes ImagePanelOverlays
		{
			get { return (ImageOverlayTypes)GetValue(ImagePanelOverlaysProperty); }
			set { SetValue(ImagePanelOverlaysProperty, value); }
		}
		public static readonly DependencyProperty ImagePanelOverlaysProperty =
			DependencyProperty.Register("ImagePanelOverlays", typeof(ImageOverlayTypes), typeof(AutoViewLayoutPanel), new PropertyMetadata(ImageOverlayTypes.None, OnImagePanelOverlaysChanged_));

		public ImageOverlayTypes AllowedImagePanelOverlays
		{
			get { return (ImageOverlayTypes)GetValue(AllowedImagePanelOverlaysProperty); }
			set { SetValue(AllowedImagePanelOverlaysProperty, value); }
		}
		public static readonly DependencyProperty AllowedImagePanelOverlaysProperty =
			DependencyProperty.Register("AllowedImagePanelOverlays", typeof(ImageOverlayTypes), typeof(AutoViewLayoutPanel), new PropertyMetadata(ImageOverlayTypes.None, OnImagePanelOverlaysChanged_));

		private static void OnImagePanelOverlaysChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.UpdateImagePanelOverlays_();
		}

		public static readonly DependencyProperty RoiProperty =
			DependencyProperty.Register("Roi", typeof(Rect), typeof(AutoViewLayoutPanel), new PropertyMetadata(Rect.Empty, OnRoiChanged_));

		private static void OnRoiChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			var autoViewLayoutPanel = (AutoViewLayoutPanel)dependencyObject;
			if (autoViewLayoutPanel == null)
				return;
			autoViewLayoutPanel.UpdateImagePanelRoi_();
		}

		public Rect Roi
		{
			get { return (Rect)GetValue(RoiProperty); }
			set { SetValue(RoiProperty, value); }
		}

		#endregion

		#region Handler Methods

		private void OnIsLoadedChanged_(object sender, RoutedEventArgs e)
		{
			// The check is queued on the dispatcher rather than run inside the Loaded or Unloaded
			// event. IsLoaded and the scroll-area flag are read when the queued call runs.
			Dispatcher.BeginInvoke(new Action(UpdateShouldShowChildren_));
		}

		#endregion

		#region Methods

		private void CreateLayout_()
		{
			// The layout is sized from Devices, not Children. It is left unchanged for a null or
			// empty list, or for more devices than MaxCols * MaxRows.
			if (Devices == null)
				return;
			var includedCount = Devices.Count();
			// maxSlots is the length of one line: columns when vertical, rows when horizontal.
			var maxSlots = (Orientation == Orientation.Vertical) ? MaxCols : MaxRows;

			if (includedCount <= 0)
				return;

			if (includedCount > MaxCols * MaxRows)
				return;

			if (IsLayoutToGrid)
			{
				// For 5 devices, gridSize = ceil(sqrt 5) = 3 and cols = ceil(5 / 3) = 2.
				// Horizontal gives Layout(3, 2), and vertical gives Layout(2, 3).
				var gridSize = Math.Ceiling(Math.Sqrt(includedCount));
				var cols = (uint)Math.Ceiling(includedCount / gridSize);
				if (Orientation == Orientation.Vertical)
					Layout = new Layout(cols, (uint)gridSize);
				else
					Layout = new Layout((uint)gridSize, cols);
				return;
			}

			// When the devices fit in one line, they get a single row or column. For example, 4
			// horizontal devices with MaxRows 8 give Layout(1, 4).
			if (includedCount <= maxSlots)
			{
				if (Orientation == Orientation.Vertical)
					Layout = new Layout((uint)includedCount, 1);
				else
					Layout = new Layout(1, (uint)includedCount);
			}
			else
			{
				// For 10 devices and maxSlots 8, modulus is 2 and subscript is ceil(10 / 2) = 5,
				// giving horizontal Layout(2, 5). For 16 devices, modulus 0 becomes 16 / 8 = 2,
				// and subscript 8 gives Layout(2, 8).
				var modulus = includedCount % maxSlots;
				if (modulus == 0)
					modulus = includedCount / maxSlots;
				uint subscript = (uint)Math.Ceiling((double)includedCount / modulus);
				if (Orientation == Orientation.Vertical)
					Layout = new Layout(subscript, (uint)modulus);
				else
					Layout = new Layout((uint)modulus, subscript);
			}
		}

		private void UpdateShouldShowChildren_()
		{
			var isLoaded = IsLoaded;
			var isInScrollArea = AnimatingPanel.GetIsInScrollArea(this);

			var shouldShow = isLoaded && isInScrollArea;
			// Rebuilding only on a change keeps repeated Loaded, Unloaded or scroll notifications
			// from recreating every panel.
			if (m_bShouldShowChildren == shouldShow)
				return;
			m_bShouldShowChildren = shouldShow;
			UpdateChildren_();
		}

		private void UpdateChildren_()
		{
			// When the device list is over the limit, this rebuild is skipped. The capped value
			// set there fires OnDevicesChanged_, which rebuilds from the shortened list.
			if (MaximumDevicePreviewStatus_())
				return;
			foreach (UIElement child in Children)
			{
				if (child is ImagePanel.ImagePanel)
					((ImagePanel.ImagePanel)child).Dispose();
			}
			// When hidden, Children stays empty after this point, so no panels stream off screen.
			Children.Clear();
			if ((m_bShouldShowChildren) && (Devices != null))
			{
				// At most MaxCols * MaxRows panels are created, each appended in device order.
				foreach (var device in Devices.Take(MaxCols*MaxRows))
					AddPanel_(device, Children.Count);
			}
			CreateLayout_();
		}

		private void UpdateStreamMode_()
		{
			foreach (object child in Children)
			{
				ImagePanel.ImagePanel imagePanel = child as ImagePanel.ImagePanel;
				if (imagePanel != null)
					imagePanel.StreamMode = StreamMode;
			}
		}

		private void UpdatePlaybackTime_()
		{
			if (StreamGroupSource == null)
				return;

			// Only a StreamGroupVC source receives the time. DateTime.MinValue means no time was
			// chosen and is replaced with the current time.
			if (StreamGroupSource is StreamGroupVC)
			{
				(StreamGroupSource as StreamGroupVC).CurrentTime = (PlaybackTime == DateTime.MinValue) ? DateTime.Now : PlaybackTime;
			}
		}

		private void UpdateChildrenActive_()
		{
			// The same visibility test as in AddPanel_ is applied to every existing ImagePanel.
			bool isVisible = Active && AnimatingPanel.GetIsInScrollArea(this);
			foreach (object child in Children)
			{
				ImagePanel.ImagePanel imagePanel = child as ImagePanel.ImagePanel;
				if (imagePanel != null)
				{
					imagePanel.Active = isVisible;
				}
			}
		}

		private void UpdateImagePanelOverlays_()
		{
			foreach (object child in Children)
			{
				ImagePanel.ImagePanel imagePanel = child as ImagePanel.ImagePanel;
				if (imagePanel != null)
				{
					imagePanel.Overlays = ImagePanelOverlays & AllowedImagePanelOverlays;
				}
			}
		}

		private void UpdateImagePanelRoi_()
		{
			foreach (object child in Children)
			{
				ImagePanel.ImagePanel imagePanel = child as ImagePanel.ImagePanel;
				if (imagePanel != null)
				{
					imagePanel.InputRoi = Roi;
				}
			}
		}

		private bool MaximumDevicePreviewStatus_()
		{
			// The cap is one more than the grid holds, so with the default 8 by 8 limits it is 65.
			var maxPreviewDevices = MaxCols * MaxRows + 1;

			if (Devices == null)
				return false;

			// While hidden, no message appears and the list is not capped. The check runs again on
			// the rebuild that follows becoming visible.
			if (!m_bShouldShowChildren)
				return false;
			var deviceCount = Devices.Count();
			if (deviceCount > maxPreviewDevices)
			{
				// The localized message is formatted with the grid capacity, MaxCols * MaxRows.
				DialogManager.ShowModalMessageBox(Localization.GetString("ViewLayoutTooManyDevices") % (MaxCols * MaxRows).ToString(), Localization.GetString("MainWindowTitle"),DialogManager.Buttons.OK, DialogManager.Icon.Exclamation);
				if (deviceCount > maxPreviewDevices)
					SetCurrentValue(DevicesProperty, Devices.Take(maxPreviewDevices));

				return true;
			}
			return false;
		}
		
		#endregion
	}
}
