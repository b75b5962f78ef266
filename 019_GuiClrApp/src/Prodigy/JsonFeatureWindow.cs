/*
 * Serializes one feature window as an id plus optional size and position. Bounds are copied only
 * when the window does not ignore them; otherwise the four nullable fields stay null and
 * NullValueHandling.Ignore omits them, so the JSON holds just the id.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    public class JsonFeatureWindow : IJsonFeatureWindow
    {
        [JsonProperty("id")]
        public string Id { get; private set; }

        [JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
        public double? Width { get; private set; }

        [JsonProperty("height", NullValueHandling = NullValueHandling.Ignore)]
        public double? Height { get; private set; }

        [JsonProperty("posX", NullValueHandling = NullValueHandling.Ignore)]
        public double? PosX { get; private set; }

        [JsonProperty("posY", NullValueHandling = NullValueHandling.Ignore)]
        public double? PosY { get; private set; }

        public JsonFeatureWindow()
        {
        }

        public JsonFeatureWindow(IProdigyFeatureWindow window)
        {
            // The id is sent as its string form, whatever its underlying type.
            Id = window.Id.ToString();

            if (!window.IgnoreBounds)
            {
                Width = window.Size.Width;
                Height = window.Size.Height;
                PosX = window.Position.X;
                PosY = window.Position.Y;
            }
        }
    }
}
