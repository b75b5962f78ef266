using EagleClr;
using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// The outcome of a request for buildings.
    /// </summary>
    public class GetBuildingsResult
    {
        /// <summary>
        /// The error returned by the request.
        /// </summary>
        public Error Error { get; }

        /// <summary>
        /// The buildings returned by the request.
        /// </summary>
        public IEnumerable<IBuilding> Buildings { get; }

        /// <summary>
        /// Creates a <see cref="GetBuildingsResult"/>.
        /// </summary>
        public GetBuildingsResult(Error error, IEnumerable<IBuilding> buildings)
        {
            Error = error;
            Buildings = buildings;
        }
    }
}
