using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Drawing;
using GuiClr.App;
using GuiClr.Drawing;
using GuiClr.Controls;
using GuiClr.Utils;
using GuiClr.Res;

namespace GuiClr.Maps
{   
    public class MapObjectMap : MapObjectClickableArea
    {
        private bool m_pIsIconFlashing = false;
        private static DrawingGroup ms_pVector = null;
        private DrawingGroup m_pVector = null;        
        private readonly Owl.NativeMapHandle m_pNativeMapObject;

        /// <summary>
        /// The map the object opens.
        /// </summary>
        public GuiClr.App.MapGid Id { get; }

        /// <summary>
        /// In a read-only view a click opens the linked map in its place (the view's back button
        /// returns to this one).
        /// </summary>
        public override bool OnMouseClick(ref System.Drawing.Point point)
        {
            if (!View_.ReadOnly)
                return base.OnMouseClick(ref point);
            View_.OpenMap(Id, GuiClr.SavedViews.PanelRoi.TotalArea());
            return true;
        }

        /// <summary>
        /// A linked map in a read-only view reports to the alarm tracker, which flashes it while
        /// the map it opens has a device in alarm.
        /// </summary>
        public MapObjectMap(MapView pView, GuiClr.App.MapGid id)
            : base(pView)
        {
            Id = id;
            m_pNativeMapObject = new Owl.NativeMapHandle();
            LoadVectorSources_();
            if (pView.ReadOnly)
                MapAlarmTracker.Instance?.AddMap(this);
        }

		/// <summary>
		/// Call a class destructor if we know we're in finalizer thread.
		/// </summary>
		protected override void Dispose(bool bIsDisposing)
		{
			// Only the disposing path releases the native map handle; a finalizer must not touch
			// that other finalizable object.
			if (bIsDisposing)
			{
				try { Destruct_(); }
				finally
				{
				    try
				    {
				        // Call our base classes
				        base.Dispose(bIsDisposing);
				    }
				    finally
				    {
				        m_pNativeMapObject.Dispose();
				    }
				}
			}
			else
			{
				try { Destruct_(); }
				finally
				{
				    // Call our base classes
				    base.Dispose(bIsDisposing);
				}
			}
		}
		
		/// <summary>
		/// Gets the type of the point object.
		/// </summary>
		/// <value>The type of the point object.</value>
		public override PointObjectType_t PointObjectType
        {
            get { return PointObjectType_t.map; }
        }

        /// <summary>
        /// Draws current point object.
        /// </summary>
        /// <param name="drawingContext">Drawing context to use for drawing.</param>
        public override void Draw(DrawingContext drawingContext)
        {
            // The icon is rebuilt on every draw while flashing, and once more when flashing stops
            // so the normal colour returns.
            if (Flashing)
            {
                UpdateImage_();
                // This flag records that a flash colour may still be showing, so the end of
                // flashing is noticed exactly once.
                m_pIsIconFlashing = true;
            }
            else if (!Flashing && m_pIsIconFlashing)
            {
                UpdateImage_();
                m_pIsIconFlashing = false;
            }
        }

        /// <summary>
        /// Handles OnSizeChanged.
        /// </summary>
        protected override void OnSizeChanged_()
        {
            base.OnSizeChanged_();
            UpdateImage_();
        }

        /// <summary>
        /// Handles OnColourChanged.
        /// </summary>
        protected override void OnColourChanged_()
        {
            base.OnColourChanged_();
            UpdateImage_();
        }

		/// <summary>
		/// Destructor.
		/// </summary>
		private void Destruct_()
        {
            // Only read-only views register maps with the alarm tracker, so only they unregister
            // here.
            if (View_.ReadOnly)
                MapAlarmTracker.Instance.RemoveMap(this);
        }

        /// <summary>
        /// Load the svg vector image sources.
        /// </summary>
        private void LoadVectorSources_()
        {
            // The map icon source is loaded once and shared; each instance draws its own clone.
            ms_pVector = (ms_pVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsMap") : ms_pVector);

            UpdateImage_();
        }

        /// <summary>
        /// Updates method image.
        /// </summary>
        private void UpdateImage_()
        {
            if (ms_pVector != null)
            {                
                // Cloning keeps this map's size and flash colour from leaking into the shared
                // source.
                m_pVector = ms_pVector.Clone();

                // Scale vector to current size
                DrawingOps.ScaleVectorDrawing(m_pVector, GetIconSize_(), GetIconSize_(), null);

                // Colorize vector
                if (Flashing) DrawingOps.ColorizeVectorDrawing(m_pVector, ms_iconFlashColor);
                else
                {
                    System.Windows.Media.Color color = this.Colour;
                    DrawingOps.ColorizeVectorDrawing(m_pVector, color);
                }
                Image = new DrawingImage(m_pVector);
            }
        }

        /// <summary>
        /// Handles OnMapChanged.
        /// </summary>
        /// <param name="pMapId">Updated map Id.</param>
        unsafe private void OnMapChanged_(Eagle.Uuid* pMapId)
        {
        }
    }
}
