/*
 * Converts a feature into the launchFeature payload: its name, the single-window flag written as
 * isSingleton, and one window entry per feature window. The copying constructor builds the window
 * list eagerly, so later changes to the feature are not reflected.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    public class JsonFeature : IJsonFeature
    {
        [JsonProperty("name")]
        public string Name { get; private set; }

        [JsonProperty("isSingleton")]
        public bool IsSingleWindow { get; private set; }

        [JsonProperty("windows")]
        public IEnumerable<IJsonFeatureWindow> Windows { get; private set; }

        public JsonFeature()
        {
        }

        public JsonFeature(IProdigyFeature feature)
        {
            Name = feature.Name;
            IsSingleWindow = feature.IsSingleWindow;
            Windows = GetJsonWindowList_(feature);
        }

        private List<IJsonFeatureWindow> GetJsonWindowList_(IProdigyFeature feature)
        {
            var listOfWindows = new List<IJsonFeatureWindow>();
            // Only the values of the window pairs are kept; keys are dropped, and the order
            // follows the source's enumeration.
            foreach (var windowPair in feature.Windows)
            {
                listOfWindows.Add(new JsonFeatureWindow(windowPair.Value));
            }
            return listOfWindows;
        }
    }
}
