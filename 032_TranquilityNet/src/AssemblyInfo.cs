using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Tranquility.Net")]
[assembly: AssemblyDescription("Library for interacting with the Tranquility server")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Tranquility.Net")]
[assembly: AssemblyCopyright("Contoso Software @ 2020")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible
// to COM components.  If you need to access a type in this assembly from
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("8c883432-1bcb-46b6-8f14-344c1f263bcd")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.0.1.114")]
[assembly: AssemblyFileVersion("1.0.1.114")]
[assembly: AssemblyInformationalVersion("1.0.1.114")]
[assembly: InternalsVisibleTo("Tranquility.Net.Test")]
