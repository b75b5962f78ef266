/*
 * Payload for a closeFeature message, holding only the feature name written as "name".
 */
using Newtonsoft.Json;

namespace GuiClr.App.Prodigy
{
    public class JsonCloseFeature : IJsonCloseFeature
    {
        [JsonProperty("name")]
        public string Name { get; private set; }

        public JsonCloseFeature()
        {
        }

        public JsonCloseFeature(string name)
        {
            Name = name;
        }
    }
}
