using System.Windows.Forms;
using System.Security.Cryptography;

namespace GuiClr.Base.Helpers
{
    /// <summary>
    /// Has no members beyond an empty constructor.
    /// </summary>
    public class PathHelper
    {
        // Constructor
        public PathHelper()
        {

        }

        /// <summary>
        /// The folder the application runs from; resources and help files lie there.
        /// </summary>
        public static string HomePath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
