using Newtonsoft.Json;

namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    /// <summary>
    /// Shape of the JSON reach out message that is expected from the cloud.
    /// </summary>
    public class JsonReachOutMessage
    {
        /// <summary>
        /// The JSON keys are camelCase, so these attributes bind them to the PascalCase properties.
        /// </summary>
        [JsonProperty("header")]
        public string Header { get; set; }

        [JsonProperty("hyperlink")]
        public string Hyperlink { get; set; }

        [JsonProperty("hyperlinkLabel")]
        public string HyperlinkLabel { get; set; }

        /// <summary>
        /// Checks if the message has all the required parts for the reach out UI
        /// </summary>
        public bool IsValid()
        {
            // All three parts are required. A key absent from the JSON stays null and fails this
            // check.
            return (!string.IsNullOrEmpty(Header) && !string.IsNullOrEmpty(Hyperlink) && !string.IsNullOrEmpty(HyperlinkLabel));
        }
    }
}
