using System;
using System.Collections.Generic;
using Win32.IMAPI2.Interop;

namespace GuiClr.Forms
{
    /// <summary>
    /// Equality is defined by the implementation, and Id is the value used to match the same
    /// recorder between interfaces.
    /// </summary>
    public interface IDiscRecorder : IEquatable<IDiscRecorder>
    {
        /// <summary>
        /// Gets the System ID which can be used to match recorders between interfaces
        /// </summary>
        string Id { get; }
        /// <summary>
        /// Gets a reference to the original IDiscRecorder2 interface
        /// </summary>
        IDiscRecorder2 ComObj { get; }
    }

    /// <summary>
    /// Lists burners and reads what disc is loaded; GetCapacityAndMedia takes the raw COM recorder,
    /// so a caller holding an IDiscRecorder passes its ComObj.
    /// </summary>
    public interface IDiscBurnManager
    {

        /// <summary>
        /// Method to retrieve all available burners
        /// </summary>
        IList<IDiscRecorder> GetAvailableRecorders();

        /// <summary>
        /// Method to return the number of registered burners
        /// </summary>
        int GetNumberOfBurners();

        /// <summary>
        /// Method to query the MediaCapacity and MediaType of the DISC in the Burner
        /// </summary>
        /// <param name="discRecorder">The com object of the burner to check mediaInfo for</param>
        /// <returns>A MediaInfo object</returns>
        MediaInfo GetCapacityAndMedia(IDiscRecorder2 discRecorder);
    }
}
