/*
 * Reads BootstrapperApplicationData.xml from the folder of the assembly that contains this class
 * and turns it into a bundle upgrade code plus lists of package and payload entries. GetInstance
 * builds a new object each time, so each call reopens and reparses the file in the private
 * constructor. Any exception while reading or parsing is logged and swallowed, so a caller may get
 * a partly filled object. The lists start empty and are never null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using RALVIBEX.Wix.Logger;


namespace SyviRix.Bundle
{
    public class BundleInfo
    {
        public string BundleUpgradeCode { get; private set; }

        /// <summary>
        /// Get the Bundle.
        /// </summary>
        /// <returns>The Bundle.</returns>
        public static BundleInfo GetInstance()
        {
            return new BundleInfo();
        }

        /// <summary>
        /// Every element lookup below is qualified with this namespace, while the UpgradeCode
        /// attribute is read with no namespace.
        /// </summary>
        readonly XNamespace m_manifestNamespace = XNamespace.Get("http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData");

        private List<BundledPackage> m_bundledPackages = new List<BundledPackage>();
        private List<PayloadProperties> m_payloadProperties = new List<PayloadProperties>();

        public List<BundledPackage> BundledPackages
        {
            get { return m_bundledPackages; }
        }

        public List<PayloadProperties> PayloadProerties
        {
            get { return m_payloadProperties; }
        }

        private BundleInfo()
        {
            try
            {
                using (var file = new StreamReader(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "BootstrapperApplicationData.xml")))
                {
                    var manifestData = XDocument.Parse(file.ReadToEnd());
                    var data = manifestData.Element(this.m_manifestNamespace + "BootstrapperApplicationData");

                    // A missing root, or a root in another namespace, leaves the upgrade code null
                    // and both lists empty.
                    if (data != null)
                    {
                        // Takes UpgradeCode from the first WixBundleProperties element only, and
                        // gives null if there is no such element or the attribute is absent.
                        this.BundleUpgradeCode = data.Descendants(this.m_manifestNamespace + "WixBundleProperties")
                            .Select(x => x.Attribute(XNamespace.None + "UpgradeCode")?.Value)
                            .FirstOrDefault();
                        this.m_bundledPackages = data.Descendants(this.m_manifestNamespace + "WixPackageProperties")
                            .Select(x => new BundledPackage(x))
                            .ToList();

                        foreach (BundledPackage bundledPackage in this.m_bundledPackages)
                        {
                            Logger.WriteLog(LogLevel.Standard, string.Format("pkg: {0} {1}", bundledPackage.PackageId, bundledPackage.DisplayName));
                        }

                        this.m_payloadProperties = data.Descendants(this.m_manifestNamespace + "WixPayloadProperties")
                            .Select(x => new PayloadProperties(x))
                            .ToList();

                        foreach (BundledPackage bundledPackage in this.m_bundledPackages)
                        {
                            Logger.WriteLog(LogLevel.Standard, string.Format("payload: {0} {1}", bundledPackage.PackageId, bundledPackage.DisplayName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the stack trace is dropped.
                Logger.WriteErrorLog(ex.Message);
            }
        }
    }
}
