using System.Xml.Linq;
using RALVIBEX.Wix.Logger;


namespace SyviRix.Bundle
{
    /// <summary>
    /// Name and package id of one payload element. Either stays null when its attribute is absent.
    /// </summary>
    public class PayloadProperties
    {
        public string Name { get; private set; }
        public string PackageId { get; private set; }

        public PayloadProperties(XElement x)
        {
            try
            {
                if (x != null)
                {
                    if (x.Attribute("Name") != null)
                        Name = x.Attribute("Name").Value;

                    if (x.Attribute("Package") != null)
                        PackageId = x.Attribute("Package").Value;
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteErrorLog(e.Message);
            }
        }
    }
}
