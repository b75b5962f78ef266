using System;
using GuiClr.App;
using GuiClr.Controls;
using System.Windows;
using System.Windows.Forms;

namespace GuiClr.Maps
{
    /// <summary>
    /// A singleton that hosts map alarm activation/deactivation for all map icons.
    /// </summary>
    public abstract class MapAlarmTracker : IDisposable
    {
        /// <summary>
        /// Holds the most recently constructed tracker; Instance stays null until a subclass is
        /// constructed.
        /// </summary>
        private static MapAlarmTracker ms_instance = null;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static MapAlarmTracker Instance
        {
            get { return ms_instance; }
        }

        /// <summary>
        /// Finalize
        /// </summary>
        ~MapAlarmTracker() { Dispose(false); }

		/// <summary>
		/// Protected dispose...
		/// </summary>
		protected virtual void Dispose(bool bIsDisposing)
		{
			// The base class holds nothing to release; subclasses override this and should call
			// it.
			if (bIsDisposing)
			{               
			}
		}

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected MapAlarmTracker()
        {
            // Every construction replaces the shared instance, so only one tracker should exist at
            // a time.
            ms_instance = this;
        }

		/// <summary>
		/// Releases resources.
		/// </summary>
		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds a map object to be tracked.
        /// </summary>
        public abstract void AddDevice(MapObjectDevice device);

        /// <summary>
        /// Removes a map object to be tracked.
        /// </summary>
        public abstract void RemoveDevice(MapObjectDevice device);

        /// <summary>
        /// Adds a map object to be tracked.
        /// </summary>
        public abstract void AddMap(MapObjectMap device);

        /// <summary>
        /// Removes a map object to be tracked.
        /// </summary>
        public abstract void RemoveMap(MapObjectMap device);

        /// <summary>
        /// Activate alarm actions.
        /// </summary>
        /// <param name="pObj">Map object.</param>
        /// <param name="pView">Map view.</param>
        public abstract bool Activate(MapObjectDevice pObj, MapView pView);        
    }
}
