/*
 * Draws and edits motion-detection regions on a fixed 1000 by 1000 canvas laid over a parent image
 * panel, and exposes the selected region's state and commands for binding. Stored regions are
 * queued with LoadRegion and turned into MotionDetectionROI objects by LoadRegions, but only once
 * the parent's metadata has supplied a non-zero analytics resolution. Blank regions are added by
 * the create command. Loading hooks the parent's MetadataChanged event, whose handler pushes
 * rotation and display size into every region and can start the deferred load. Selection is never
 * stored separately: it is read from each region's IsSelected flag, and the delete, create and
 * reset commands all end by raising PropertyChanged and calling MotionRegionsChanged on
 * AnalyticMotionDetection.
 */
using GuiClr.App;
using GuiClr;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Shell;
using System.Windows.Markup;
using System.Windows.Resources;
namespace GuiClr.ImagePanel
{
    using Geometry = System.Windows.Media.Geometry;
	/// <summary>
	/// This class uses Canvas to render a visual representation of motion regions.
	/// </summary>
	public class MotionRegionsOverlay : Canvas, IDisposable, INotifyPropertyChanged, IVisualRoiObserver
	{
		#region Public Members

		/// <summary>
		/// UpdateRegions reports region changes to this handler; while it is null, changes are not
		/// reported anywhere.
		/// </summary>
		public IAnalyticMotionDetection AnalyticMotionDetection { get; set; }

		/// <summary>
		/// Reads and writes the selected region's DirectionAngle. With no selection it reads 0 and
		/// a write is ignored.
		/// </summary>
		public double DirectionOfTravelRoiAngle
		{
			get
			{
				if ( SelectedRoi == null )
				{
					return 0;
				}
				return SelectedRoi.DirectionAngle;
			}
			set
			{
				if ( SelectedRoi != null )
				{
					SelectedRoi.DirectionAngle = value;
				}
			}
		}
		public ObservableCollection<MotionDetectionROI> Regions
		{
			get { return ( ObservableCollection<MotionDetectionROI> ) GetValue( RegionsProperty ); }
			set { SetValue( RegionsProperty, value ); }
		}
		/// <summary>
		/// The default collection in this metadata is a single shared instance, so the constructor
		/// gives each overlay its own collection.
		/// </summary>
		public static readonly DependencyProperty RegionsProperty = DependencyProperty.Register( "Regions", typeof( ObservableCollection<MotionDetectionROI> ), typeof( MotionRegionsOverlay ), new UIPropertyMetadata( new ObservableCollection<MotionDetectionROI>() ) );

		/// <summary>
		/// OnLoaded_ sets this to the overlay itself as its last step, so bindings see a non-null
		/// value only after loading.
		/// </summary>
		public MotionRegionsOverlay Overlay
		{
			get { return ( MotionRegionsOverlay ) GetValue( OverlayProperty ); }
			set { SetValue( OverlayProperty, value ); }
		}
public static readonly DependencyProperty OverlayProperty = DependencyProperty.Register("Overlay",
			typeof( MotionRegionsOverlay ), typeof( MotionRegionsOverlay ), new UIPropertyMetadata( null ) );

/// <summary>
/// Plain field that raises no change event of its own. OnMetaDataChanged_ compares it with the
/// incoming rotation and raises DirectionOfTravelRoiAngle when the two differ.
/// </summary>
public Rotation ImageRotationAngle
{
	get { return m_imagePanelRotation; }
	set { m_imagePanelRotation = value; }
}

/// <summary>
/// Within this class it is only ever set to true, when a region is added, created or reset.
/// </summary>
public bool IsRegionsModified
{
	get { return ( bool ) GetValue( IsRegionsModifiedProperty ); }
	set { SetValue( IsRegionsModifiedProperty, value ); }
}
public static readonly DependencyProperty IsRegionsModifiedProperty = DependencyProperty.Register( "IsRegionsModified", typeof( bool ), typeof( MotionRegionsOverlay ), new UIPropertyMetadata( false ) );

/// <summary>
/// Each region is unhooked, detached and closed before the collection is cleared, and region
/// creation is allowed again. Unlike the commands, this does not call UpdateRegions.
/// </summary>
public void ResetRegions()
{
	foreach ( var region in Regions )
	{
		ResetRegion_( region );
	}
	Regions.Clear();
	CanCreateRegions = true;
	NotifyPropertyChanged_( "Regions" );
}
/// <summary>
/// The getter returns the first region whose IsSelected is true. The setter selects the region
/// equal to the value and deselects every other one, so a null or unknown value leaves nothing
/// selected.
/// </summary>
public MotionDetectionROI SelectedRoi
{
	get { return Regions.FirstOrDefault( region => region.IsSelected ); }
	set
	{
		foreach ( MotionDetectionROI r in Regions )
		{
			if ( r.Equals( value ) )
			{
				if ( !r.IsSelected )
				{
					r.IsSelected = true;
				}
			}
			else
			{
				r.IsSelected = false;
			}
		}
		// The IsArmed setter writes the result back onto the newly selected region and raises
		// IsArmed. With disarm support the region keeps its own Armed value, with null read as
		// false; without it the region is set to armed.
		this.IsArmed = ( m_isDisarmPossible ? ( this.SelectedRoi?.Armed ?? false ) : true );
		NotifyPropertyChanged_( "SelectedRoi" );
		NotifyPropertyChanged_( "SelectedRegionPointCount" );
	}
}

/// <summary>
/// These three limits only store the value and raise no change event. LoadRegionsConfigOptions
/// writes the backing fields directly.
/// </summary>
public uint MaxVerticies
{
	get { return m_maxVerticies; }
	set
	{
		if ( value != m_maxVerticies )
		{
			m_maxVerticies = value;
		}
	}
}

public uint MinVerticies
{
	get { return m_minVerticies; }
	set
	{
		if ( value != m_minVerticies )
		{
			m_minVerticies = value;
		}
	}
}

public uint MaxRegions
{
	get { return m_maxRegions; }
	set
	{
		if ( value != m_maxRegions )
		{
			m_maxRegions = value;
		}
	}
}

/// <summary>
/// Raises a change only when the value actually changes, so repeated assignments of the same value
/// are silent.
/// </summary>
public bool CanCreateRegions
{
	get
	{
		return m_canCreateRegions;
	}
	set
	{
		if ( value != m_canCreateRegions )
		{
			m_canCreateRegions = value;
			NotifyPropertyChanged_( "CanCreateRegions" );
		}
	}
}

/// <summary>
/// Without disarm support every region counts as armed. With it, no selection reads as false.
/// </summary>
public bool IsArmed
{
	get
	{
		if(m_isDisarmPossible)
		{ 
			return SelectedRoi?.Armed ?? false;
		}
		return true;
	}
	set
	{
		if ( SelectedRoi != null )
		{
			SelectedRoi.Armed = value;
			NotifyPropertyChanged_( "IsArmed" );
		}
	}
}

public bool CanDisarm
{
	get { return m_isDisarmPossible; }
	set
	{
		if ( value != m_isDisarmPossible )
		{
			m_isDisarmPossible = value;
			NotifyPropertyChanged_( "CanDisarm" );
		}
	}
}

/// <summary>
/// Builds "count/max", plus a localized suffix when the count reaches the maximum. For example,
/// with a maximum of 10, ten points give "10/10 - …", and no selection gives "0/10" with no suffix.
/// </summary>
public string SelectedRegionPointCount
{
	get
	{
		string extraInfo = "";
		int selectedPoints = SelectedRoi == null ? 0 : SelectedRoi.PointCount;
		if ( selectedPoints == MaxVerticies )
		{
			extraInfo = " - " + ( string ) EagleClr.Localization.GetString( "AnalyticMotionDetectionMaxVerticiesReached" );
		}
		return $"{SelectedRoi?.PointCount ?? 0}/{MaxVerticies}" + extraInfo;
	}
}
/// <summary>
/// LoadRegionsConfigOptions sets this from SingleSensitivitySupport. It gates both
/// UpdateRegionsSensitivity and the copy of a loaded region's sensitivity in AddRegion_.
/// </summary>
bool m_isGlobalSensitivitySupported = true;
		public  bool IsGlobalSensitivitySupported
		{
			get { return m_isGlobalSensitivitySupported; }
			private set { m_isGlobalSensitivitySupported = value;}
		}

		float m_globalSensitivity = 0;
		/// <summary>
		/// On change, the setter notifies the analytics handler but does not touch the regions.
		/// UpdateRegionsSensitivity copies the value into them.
		/// </summary>
		public float GlobalSensitivity
		{	   

			get { return m_globalSensitivity; }
			set
			{
				if ( m_globalSensitivity != value )
				{
					m_globalSensitivity = value;
					UpdateRegions();
					NotifyPropertyChanged_("GlobalSensitivity");

				}
			}
		}

		/// <summary>
		/// The three commands are created once in the constructor and run the private handlers of
		/// the same names.
		/// </summary>
		public Command ResetSelectedRoiCommand
		{
			get { return m_resetSelectedRoICommand; }
		}

		public Command DeleteSelectedRoiCommand
		{
			get { return m_deleteSelectedRoiCommand; }
		}

		public Command CreateNewRoiCommand
		{
			get { return m_createNewRoiCommand; }
		}
#endregion

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;
    #endregion
        #region Constructors

        /// <summary>
        /// The per-instance Regions collection must exist before any other member reads Regions.
        /// </summary>
        public MotionRegionsOverlay()
		{
			Loaded += OnLoaded_;
			Unloaded += Unloaded_;
			m_deleteSelectedRoiCommand = new Command( DeleteSelectedRoi_ );
			m_createNewRoiCommand = new Command( CreateNewRoi_ );
			m_resetSelectedRoICommand = new Command( ResetSelectedRoi_ );
			m_loadingRegions = new List<AnalyticMotionRegion>();
			Regions = new ObservableCollection<MotionDetectionROI>();

			// Aliased edge mode draws region edges without anti-aliasing.
			RenderOptions.SetEdgeMode( this, EdgeMode.Aliased );
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Detaches only the Loaded and Unloaded handlers, then closes every region. The list copy
		/// lets the collection be cleared afterwards without disturbing the iteration.
		/// </summary>
		public void Dispose()
		{
			Loaded -= OnLoaded_;
			Unloaded -= Unloaded_;
			Regions.ToList().ForEach( r => { r.Close(); } );
			Regions.Clear();
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Only queues the region; nothing is built or drawn until LoadRegions runs.
		/// </summary>
		public void LoadRegion( AnalyticMotionRegion motionRegion )
		{
			m_loadingRegions.Add( motionRegion );
		}

		public void LoadRegions()
		{
			// A zero width or height means no metadata has arrived yet. The queue is kept intact
			// so OnMetaDataChanged_ can retry once a resolution is known.
			if ( m_sensorResolution.Height == 0 || m_sensorResolution.Width == 0 )
			{
				sr_logger.Debug( "Unable to load Regions due to Invalid resolution" );
				return;
			}
			foreach ( AnalyticMotionRegion motionRegion in m_loadingRegions )
			{
				// AddRegion_ neither attaches nor renders, so the render and attach steps below
				// must follow the loop.
				AddRegion_( motionRegion );
			}
			m_loadingRegions.Clear();

			RenderAllRegions();
			AttachToRoi();
		}
		/// <summary>
		/// Loads the region configuration options, converting from Int to UInt
		/// </summary>
		public void LoadRegionsConfigOptions( MotionRegionsConfigOptions motionRegionsConfigOptions )
		{		
			// Convert.ToUInt32 throws OverflowException for negative values.
			m_minVerticies = Convert.ToUInt32( motionRegionsConfigOptions.PolygonMin );
			m_maxVerticies = Convert.ToUInt32( motionRegionsConfigOptions.PolygonMax );
			m_maxRegions = Convert.ToUInt32( motionRegionsConfigOptions.MaxRegions );
			// Without polygon support, regions are created as rectangles.
			m_isRectangle = !motionRegionsConfigOptions.PolygonSupport;
			m_isDisarmPossible = motionRegionsConfigOptions.DisarmSupport;
			IsGlobalSensitivitySupported = motionRegionsConfigOptions.SingleSensitivitySupport;
		}

		/// <summary>
		/// Deletes the selected region
		/// </summary>
		public void DeleteSelectedRoi_()
		{
			if ( SelectedRoi != null )
			{
				// SelectedRoi is computed from the collection, so it is captured before removal.
				// Once the region is removed, nothing is selected and SelectedRoi reads null.
				MotionDetectionROI selectedRegion = SelectedRoi;
				selectedRegion.OnSelected -= RoiOnOnSelected_;
				selectedRegion.Detach( this );
				Regions.Remove( selectedRegion );
				selectedRegion.Close();

				NotifyPropertyChanged_( "SelectedRoi" );
				NotifyPropertyChanged_( "Regions" );
				UpdateRegions();
				//Since we have deleted a region, can create flag is updated
				if ( !CanCreateRegions )
				{
					CanCreateRegions = true;
				}
			}
		}

		/// <summary>
		/// Resets the selected region
		/// </summary>
		public void ResetSelectedRoi_()
		{
			// Replaces the selected region with a blank one that keeps its name, its sensitivity
			// and, when disarming is supported, its armed state.
			if ( SelectedRoi != null )
			{
				SelectedRoi.OnSelected -= RoiOnOnSelected_;
				SelectedRoi.Detach( this );
				// The old region stays in Regions and stays selected until it is removed below, so
				// the SelectedRoi reads in this initializer still refer to it.
				MotionDetectionROI resetRegion = new MotionDetectionROI( m_sensorResolution, this, null, System.Windows.Visibility.Visible, m_complementPath, m_isRectangle, m_displayResolution )
				{
					Name = SelectedRoi.Name,
					Sensitivity = SelectedRoi.Sensitivity,
					Armed = ( !CanDisarm ? null : SelectedRoi.Armed ),
					IsThumbnailImage = false,
					IsDirectionEnabled = false,
					IsSelected = true,
					ImageRotation = m_rotation,
					MaxPoints = m_maxVerticies,
					MinPoints = m_minVerticies
				};
				resetRegion.OnSelected += RoiOnOnSelected_;
				// The new region is not yet in the collection, so SelectedRoi here is still the
				// old one.
				MotionDetectionROI selectedRegion = SelectedRoi;
				Regions.Remove( selectedRegion );
				selectedRegion.Close();
				// Remove followed by Add moves the region to the end of the collection, changing
				// its position among the others.
				Regions.Add( resetRegion );
				SelectedRoi = resetRegion;
				SelectedRoi.Attach( this );
				SelectedRoi.Render();
				IsRegionsModified = true;
				NotifyPropertyChanged_( "Regions" );
				NotifyPropertyChanged_( "SelectedRegionPointCount" );
				UpdateRegions();
			}
		}
		/// <summary>
		/// Renders from a copy of the collection.
		/// </summary>
		public void RenderAllRegions()
		{
			Regions.ToList().ForEach( region =>
			{
				region.Render();
			} );
		}
		/// <summary>
		/// Does nothing when a single shared sensitivity is unsupported. Otherwise every region
		/// takes the current GlobalSensitivity.
		/// </summary>
		public void UpdateRegionsSensitivity()
		{
			if ( !IsGlobalSensitivitySupported )
			{
				return;
			}
			foreach ( MotionDetectionROI r in Regions )
			{
				r.Sensitivity = GlobalSensitivity;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Undoes the subscription and attachment that creating or loading a region set up, then
		/// closes the region.
		/// </summary>
		private void ResetRegion_( MotionDetectionROI region )
		{
			region.OnSelected -= RoiOnOnSelected_;
			region.Detach( this );
			region.Close();
		}

		/// <summary>
		/// Generates a unique name for the region we are going to create.  Name is not allowed to be a duplicate,
		/// because several native functions (for region removal, checking availability) require a valid, unique Region Identifier.
		/// </summary>
		private string GenerateUniqueRegionName_()
		{
			// For example, with regions named "Region 1" and "Region 3", the count is 2, so it
			// tries "Region 3", finds it taken, and returns "Region 4".
			int regionIndex = Regions.Count() + 1;//The new name starts at Region count + 1
			string proposedRegionName = $"{m_defaultRuleName}{regionIndex}";
			while ( !ValidateRegionName_( proposedRegionName ) )
			{
				regionIndex++;
				proposedRegionName = $"{m_defaultRuleName}{regionIndex}";
			}
			return proposedRegionName;
		}

		/// <summary>
		/// The comparison ignores case, so "region 2" collides with "Region 2".
		/// </summary>
		private bool ValidateRegionName_( string regionName )
		{
			return !Regions.Where( region => region.Name.Equals( regionName, StringComparison.InvariantCultureIgnoreCase ) ).Any();
		}

		/// <summary>
		/// Runs each time the control is loaded. The two paths and the MetadataChanged subscription
		/// are added on every load, and the subscription is removed in Unloaded_.
		/// </summary>
		private void OnLoaded_( object sender, RoutedEventArgs e )
		{
			//subscribe to metadata changed events
			m_parent = ImagePanel.GetImagePanel( this );
			if ( m_parent != null )
			{
				m_parent.MetadataChanged += OnMetaDataChanged_;
			}
			// Fixing the canvas size gives region and complement geometry a constant 1000 by 1000
			// coordinate space.
			Width = 1000;
			Height = 1000;
			//this rectangle is for determining the fill of the path below
			m_fullScreenPath = new Path() { Data = new RectangleGeometry( new Rect( 0, 0, Width, Height ) ), Visibility = System.Windows.Visibility.Visible };
			Children.Add( m_fullScreenPath);
			//Full path overlay, taking alpha from the fill		   
			m_complementPath = new Path()
			{
				Visibility = System.Windows.Visibility.Visible,
				Opacity = m_fill.Opacity,
				Fill = new SolidColorBrush( m_fill.FillColor )
			};
			// The complement path is passed to each region's constructor, so it must exist before
			// LoadRegions builds any region.
			Children.Add( m_complementPath );
			UpdateComplement_();

			// Without queued regions, any regions left from an earlier use are closed and dropped.
			if ( m_loadingRegions.Count > 0 )
			{
				LoadRegions();
			}
			else
			{
				if ( Regions.Count > 0 )
				{
					Regions.ToList().ForEach( r => { r.Close(); } );
					Regions.Clear();
				}
			}
			Overlay = this;
		}

		/// <summary>
		/// m_parent is kept so that the same panel is unsubscribed even if the visual tree changes
		/// later.
		/// </summary>
		private void Unloaded_( object sender, RoutedEventArgs e )
		{
			//unsubscribe from metadata changed events
			if ( m_parent != null )
			{
				m_parent.MetadataChanged -= OnMetaDataChanged_;
			}
		}

		/// <summary>
		/// Callback function for the top parent image panel's MetaDataChanged event
		/// </summary>
		private void OnMetaDataChanged_( IMetadata metadata )
		{
			// Rotation is stored before the load below, so regions built by that load start with
			// the new rotation.
			m_rotation = metadata.ImageRotation;

			foreach ( MotionDetectionROI region in Regions )
			{
				if (region != null)
				{
					region.ImageRotation = m_rotation;
				}
			}

			// Display size
			if ( m_displayResolution != metadata.DisplaySize )
			{
				// Each region is told the new display size, so its drawing scales to the displayed
				// image.
				m_displayResolution = metadata.DisplaySize;
				Regions.ToList().ForEach(r =>
				{
					r?.SetDisplayResolution(m_displayResolution);
				});
			}

			if ( ImageRotationAngle != metadata.ImageRotation )
			{
				ImageRotationAngle = metadata.ImageRotation;
				NotifyPropertyChanged_( "DirectionOfTravelRoiAngle" );
			}
			if ( m_sensorResolution != metadata.AnalyticsBounds )
			{
				// Only the change from an unknown resolution to a known one triggers a load. Later
				// resolution changes update the field without reloading.
				bool firstResolution = m_sensorResolution.Height == 0 || m_sensorResolution.Width == 0;
				m_sensorResolution = metadata.AnalyticsBounds;
				if ( firstResolution )
				{
					if ( m_loadingRegions.Count > 0 || Regions.Count > 0 )
					{
						LoadRegions();
					}
				}
			}
		}

		/// <summary>
		/// Event Handler for when any region is selected.
		/// </summary>
		/// <param name="selectedregiondraw">Region that is selected.</param>
		private void RoiOnOnSelected_( VisualAnalyticRegion selectedregiondraw )
		{
			// Maps the raised region back to the matching entry in Regions. If none matches, every
			// region is deselected.
			SelectedRoi = Regions.FirstOrDefault( region => region.Equals( selectedregiondraw ) );
		}

		/// <summary>
		/// Protected so derived overlays can raise the same notifications.
		/// </summary>
		protected void NotifyPropertyChanged_( string property )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( property ) );
		}

		/// <summary>
		/// Builds the full 1000 by 1000 rectangle minus every region's shape, so the fill covers
		/// only the area outside the regions.
		/// </summary>
		private void UpdateComplement_()
		{
			Geometry fullScreenGeo = new RectangleGeometry( new Rect( 0, 0, Width, Height ) );
			// The union of the rectangle with itself gives a CombinedGeometry to start the chain
			// of exclusions.
			CombinedGeometry result = new CombinedGeometry( GeometryCombineMode.Union, fullScreenGeo, fullScreenGeo );
			foreach ( MotionDetectionROI r in Regions )
			{
				if ( r != null )
				{
					result = new CombinedGeometry( GeometryCombineMode.Exclude, result, r.Geometry );
				}
			}
			m_complementPath.Data = result;
		}
		#endregion

		/// <summary>
		/// Copies only the polygon into the AnalyticROI handed to the region constructor.
		/// </summary>
		private AnalyticROI ConvertRegion_( AnalyticMotionRegion motionRegion )
		{
			return new AnalyticROI() { Polygon = motionRegion.Polygon };
		}
		private void AddRegion_( AnalyticMotionRegion motionRegion )
		{
			// The limit counts the region about to be added, so loading the maximum number of
			// regions clears the create flag.
			if(Regions.Count + 1>=MaxRegions)
			{
				CanCreateRegions = false;
			}
			// Every loaded region is added as selected, so after a batch load the last one is left
			// selected.
			MotionDetectionROI region = new MotionDetectionROI(motionRegion, true, ConvertRegion_( motionRegion ), m_sensorResolution, this, null, System.Windows.Visibility.Visible, m_complementPath, null, m_isRectangle, m_displayResolution)
			{
				Armed = ( !CanDisarm ? ( bool? ) null : motionRegion.Armed ),
				IsThumbnailImage = false,
				IsSelected = true,
				IsDirectionEnabled = false,
				ImageRotation = m_rotation,
				MaxPoints = m_maxVerticies,
				MinPoints = m_minVerticies
			};
			region.OnSelected += RoiOnOnSelected_;
			Regions.Add(region);
			
			SelectedRoi = region;//Set Selected Roi
						  
			// With a shared sensitivity, each loaded region's value becomes the global one, so the
			// last loaded region's value wins.
			if ( IsGlobalSensitivitySupported )
			{
				GlobalSensitivity = SelectedRoi.Sensitivity;
			}
			IsRegionsModified = true;
		}

		private void CreateNewRoi_()
		{
			// The name is generated before the region is added, so the new region itself is not
			// counted when the name is chosen.
			MotionDetectionROI region = new MotionDetectionROI( m_sensorResolution, this, null, System.Windows.Visibility.Visible, m_complementPath, m_isRectangle, m_displayResolution)
			{
				IsThumbnailImage = false,
				IsDirectionEnabled = false,
				IsSelected = true,
				ImageRotation = m_rotation,
				MaxPoints = m_maxVerticies,
				MinPoints = m_minVerticies,
				Name = GenerateUniqueRegionName_()
			};
			//If disarm is not possible, regions are always armed
			if ( !CanDisarm )
			{
				// A null Armed marks the region as having no armed state.
				region.Armed = null;
			}

			region.OnSelected += RoiOnOnSelected_;
			region.Attach( this );
			region.Render();
			Regions.Add( region);
			SelectedRoi = region;
			IsRegionsModified = true;

			NotifyPropertyChanged_( "Regions" );
			UpdateRegions();
			// The check runs after the add. For example, with a maximum of 4, creating the fourth
			// region makes Count 4 and disables creation.
			if ( Regions.Count>=MaxRegions)
			{
				CanCreateRegions = false;
			}
		}

		/// <summary>
		/// Check to see if there is an update handler set.
		/// </summary>
		private void UpdateRegions()
		{
			 AnalyticMotionDetection?.MotionRegionsChanged();
		}

		/// <summary>
		/// Registers this overlay as an observer of each region. LoadRegions calls it after adding
		/// the queued regions.
		/// </summary>
		public void AttachToRoi()
		{
			foreach (MotionDetectionROI region in Regions)
			{
				region.Attach( this );
			}
		}

		/// <summary>
		/// Handles a change to a region's points by notifying the analytics handler and refreshing
		/// the point-count text and the Regions binding.
		/// </summary>
		public void RoiPointsUpdated()
		{
			UpdateRegions();
			NotifyPropertyChanged_( "SelectedRegionPointCount" );
			NotifyPropertyChanged_( "Regions" );
		}

		#region Member Variables


		/// <summary>
		/// Backing field for ImageRotationAngle. m_rotation, by contrast, is what gets pushed into
		/// the regions.
		/// </summary>
		private Rotation m_imagePanelRotation;
		protected Path m_fullScreenPath;
		protected Path m_complementPath;
		protected ImagePanel m_parent;
		protected PathVisual m_fill = new PathVisual( 0, Colors.Black );
		protected Rotation m_rotation;
		protected Size m_displayResolution;
		protected Rect m_sensorBounds = Rect.Empty;
		/// <summary>
		/// A zero-size rectangle means the analytics resolution is not known yet; LoadRegions
		/// refuses to run until it changes.
		/// </summary>
		protected Rect m_sensorResolution = new Rect( 0, 0, 0, 0 );
		bool m_isRectangle = false;
		bool m_isDisarmPossible = false;
		private string m_defaultRuleName = "Region ";
		/// <summary>
		/// Defaults that apply until LoadRegionsConfigOptions replaces them.
		/// </summary>
		private uint m_minVerticies = 3;
		private uint m_maxVerticies = 10;
		private uint m_maxRegions = 4;
		private bool m_canCreateRegions = true;


		/// <summary>
		/// Regions queued by LoadRegion, waiting for a known resolution. LoadRegions clears it
		/// after building them.
		/// </summary>
		private List<AnalyticMotionRegion> m_loadingRegions;
		private Command m_deleteSelectedRoiCommand;
		private Command m_createNewRoiCommand;
		private Command m_resetSelectedRoICommand;

		private static EagleClr.Logger sr_logger = new EagleClr.Logger( "GuiClr.Setup.MotionRegionsOverlay" );

		#endregion
	}
}
