// The one version of the client's programs (Client.exe, VirtualMatrix.exe, Player.exe and GuiClr.dll),
// compiled into each: EagleClr.VersionUtils reads it for the title, the help-file choice and the map
// server choice, and the site file's help files (stubs/Server/site.json) name it.
[assembly: System.Reflection.AssemblyVersion("7.6.0.0")]
[assembly: System.Reflection.AssemblyFileVersion("7.6.0.0")]
