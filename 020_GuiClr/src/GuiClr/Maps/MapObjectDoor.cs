using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Drawing;
using GuiClr.App;
using GuiClr.Drawing;
using GuiClr.Controls;
using GuiClr.Utils;
using GuiClr.Res;

namespace GuiClr.Maps
{
    public class MapObjectDoor : MapObjectClickableArea
    {
        private static DrawingGroup ms_pVector = null;
        private DrawingGroup m_pVector = null;
        private readonly Owl.NativeDoorHandle m_pNativeDoorObject;

        public MapObjectDoor(MapView pView, AccessControlGid id)
            : base(pView)
        {
            Id = id;
            m_pNativeDoorObject = new Owl.NativeDoorHandle();
            LoadVectorSources_();
        }

        /// <summary>
        /// The door the object stands for.
        /// </summary>
        public AccessControlGid Id { get; }

        /// <summary>
        /// In a read-only view the door's menu opens (its linked cameras, add to view).
        /// </summary>
        public override bool OnContextMenu(ref System.Drawing.Point point)
        {
            if (!View_.ReadOnly)
                return base.OnContextMenu(ref point);
            new MapDoorContextMenu(Id);
            return true;
        }

		/// <summary>
		/// Call a class destructor if we know we're in finalizer thread.
		/// </summary>
		protected override void Dispose(bool bIsDisposing)
		{
			// Only the disposing path releases the native door handle; a finalizer leaves it to
			// that handle's own finalizer.
			if (bIsDisposing)
			{
				// The nested finally blocks keep base disposal and the handle release going even
				// when an earlier step throws.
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
				        m_pNativeDoorObject.Dispose();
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
            get { return PointObjectType_t.door; }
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
        }

        /// <summary>
        /// Load the svg vector image sources.
        /// </summary>
        private void LoadVectorSources_()
        {
            // The shared door icon is loaded once and then cloned for each instance.
            if (ms_pVector == null)
                ms_pVector = ResourceLoader.GetSvgSource("SvgIconsSystemTreeDoor");

            UpdateImage_();
        }

        /// <summary>
        /// Updates method image.
        /// </summary>
        private void UpdateImage_()
        {
            // If the shared source never loaded, Image is left as it was.
            if (ms_pVector != null)
            {
                // Working on a clone keeps the shared source free of this door's size and colour.
                m_pVector = ms_pVector.Clone();

                // Scale vector to current size
                DrawingOps.ScaleVectorDrawing(m_pVector, GetIconSize_(), GetIconSize_(), null);

                // Colorize vector
                System.Windows.Media.Color color = this.Colour;
                DrawingOps.ColorizeVectorDrawing(m_pVector, color);
                Image = new DrawingImage(m_pVector);
            }
        }

        /// <summary>
        /// Handles OnViewTabEdited.
        /// </summary>
        /// <param name="pId">Updated Id.</param>
        /// <param name="pView">View object.</param>
        unsafe private void OnViewTabEdited_(Eagle.Uuid* pId, std.NativeViewHandle* pView)
        {
           
        }
    }
}
