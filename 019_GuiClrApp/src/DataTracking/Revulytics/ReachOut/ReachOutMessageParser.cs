using EagleClr;
using Newtonsoft.Json;
using System;

namespace GuiClr.App.DataTracking.Revulytics.ReachOut
{
    /// <summary>
    /// Parser that obtains the Json Message from string and verifies the fields are there
    /// that need to be on the message before display.
    /// </summary>
    public class ReachOutMessageParser : IReachOutMessageParser
    {

        private static Logger ms_logger = new Logger("GuiClr.App.DataTracking.Revulytics.ReachOutMessageParser");

        /// <summary>
        /// Parses the string to Json object and validates that the object 
        /// has all fields that are a must for the reach out to happen
        /// </summary>
        /// <param name="message">Data that was returned by Revulytics cloud</param>
        /// <returns>A JsonReachOutMessage, null if fields are not all present and parsing is not possible</returns>
        public JsonReachOutMessage Parse(string message)
        {
            // Every failure, including malformed JSON, null input and missing fields, is logged
            // and turned into null. Callers only need to check for null.
            try
            {
                var jsonReachOutMessage = JsonConvert.DeserializeObject<JsonReachOutMessage>(message);
                // A null deserialization result fails on this call and is handled by the same
                // catch.
                if (!jsonReachOutMessage.IsValid())
                {
                    // Thrown only to reach the shared catch for logging.
                    throw new ArgumentException("Invalid JsonReachOutMessage");
                }

                return jsonReachOutMessage;
            }
            catch (Exception e)
            {
                ms_logger.Error("Parsing ReachOut message failed: " + e.Message);
                return null;
            }
        }
    }
}
