using System.Configuration;

namespace GuiClr.App
{
    public static partial class Customization
    {
        /// <summary>
        /// The page SendFeedbackCommand opens in the browser: the program's "FeedbackUrl" setting
        /// (none set, the browser is not started).
        /// </summary>
        public static string FeedbackUrl => ConfigurationManager.AppSettings["FeedbackUrl"];
    }
}
