using System.Xml.Linq;
using RALVIBEX.Wix.Logger;


namespace SyviRix.Bundle
{
    /// <summary>
    /// Read-only view of one package element from bundle XML. Attributes that are missing, or a
    /// null element, leave the matching properties null.
    /// </summary>
    public class BundledPackage
    {
        public string DisplayName { get; private set; }
        public string PackageId { get; private set; }
        public string ProductCode { get; private set; }
        public string UpgradeCode { get; private set; }
        public string Version { get; private set; }

        public BundledPackage(XElement x)
        {
            try
            {
                if (x != null)
                {
                    if (x.Attribute("DisplayName") != null)
                        DisplayName = x.Attribute("DisplayName").Value;

                    if (x.Attribute("Package") != null)
                        PackageId = x.Attribute("Package").Value;

                    if (x.Attribute("ProductCode") != null)
                        ProductCode = x.Attribute("ProductCode").Value;

                    if (x.Attribute("UpgradeCode") != null)
                        UpgradeCode = x.Attribute("UpgradeCode").Value;

                    if (x.Attribute("Version") != null)
                        Version = x.Attribute("Version").Value;
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteErrorLog(e.Message);
            }
        }
    }
}
