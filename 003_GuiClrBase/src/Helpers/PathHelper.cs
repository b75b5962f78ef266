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
    }
}
