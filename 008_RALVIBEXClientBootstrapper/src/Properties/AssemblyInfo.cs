using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// Burn loads this assembly (named in BootstrapperCore.config) and creates the class named here.
[assembly: BootstrapperApplication(typeof(RALVIBEXClientBootstrapper.CustomBootstrapper))]
