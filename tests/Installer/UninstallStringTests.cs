using System;
using System.Diagnostics;
using System.IO;
using SyviRix.Installer;
using Xunit;

namespace Tests.Installer
{
    public class UninstallStringTests
    {
        [Fact]
        public void An_uninstall_string_whose_path_holds_spaces_runs_that_file_with_its_arguments_quoted_or_not()
        {
            var folder = Path.Combine(Path.GetTempPath(), "Uninstall Tests " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var program = Path.Combine(folder, "uninstall.exe");
                var output = Path.Combine(folder, "arguments.txt");
                File.WriteAllText(program, "#!/bin/sh\necho \"$@\" >> \"" + output + "\"\n");
                Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
                var factory = new InstallerFactory();

                Assert.True(factory.CreateFromUninstallString(InstallerType.Wix, "\"" + program + "\" -uninstall").UninstallPackageSilent());
                Assert.True(factory.CreateFromUninstallString(InstallerType.Wix, program + " -uninstall").UninstallPackageSilent());
                Assert.Equal(new[] { "-uninstall /q", "-uninstall /q" }, File.ReadAllLines(output));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
