using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Threading;
using InstallHelper;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>Runs the installer's handlers the way the setup host does.</summary>
    class HostedInstaller : InstallHelperClass
    {
        public void RunInstall() { IDictionary s = new Hashtable(); OnBeforeInstall(s); Install(s); OnAfterInstall(s); }
        public void RunUninstall() { OnBeforeUninstall(new Hashtable()); }
        public void RunRollback() { OnBeforeRollback(new Hashtable()); }
    }

    [Collection("registry")]
    public class InstallHelperTests : IDisposable
    {
        // The installer lowercases the old resource folder's path, and this machine's paths tell
        // case apart, so the LonWorks folder is all lowercase.
        readonly string root = Path.Combine(Path.GetTempPath(), "lw" + Guid.NewGuid().ToString("N"));
        readonly string log;
        string Import { get { return Path.Combine(root, "import", "Zallanex Electric"); } }
        string Types { get { return Path.Combine(root, "Types", "User", "Zallanex Electric", "iEM3x75"); } }
        string Catalog { get { return Path.Combine(root, "Types", "LDRF.CAT"); } }
        string NewFolder { get { return root + @"\Types\User\Zallanex Electric\iEM3x75\"; } }
        string OldFolder { get { return Path.Combine(root, "oldres"); } }
        string[] CatalogFolders { get { return Array.FindAll(File.ReadAllLines(Catalog), line => !line.StartsWith("\t")); } }

        public InstallHelperTests()
        {
            Repo.SetupLonWorks(root);
            log = Path.Combine(root, "plugin.log");
            // The plug-in takes two seconds for /Register and /Unregister, as on a slow machine.
            File.WriteAllText(Path.Combine(root, "plugin.sh"), "#!/bin/sh\ncase $1 in /Register|/Unregister) sleep 2;; esac\necho \"$@\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(root, "plugin.sh")).WaitForExit();
            File.WriteAllText(Path.Combine(Import, "EnergyMeter5A.XIF"), "old template");
            File.WriteAllText(Path.Combine(Import, "Other.XIF"), "someone else's");
            File.WriteAllText(Path.Combine(Types, "Energy Meters Specific.typ"), "old type");
            Directory.CreateDirectory(OldFolder);
            File.WriteAllText(Path.Combine(OldFolder, "Energy Meters Specific.fmt"), "old format");
            File.WriteAllText(Catalog, OldFolder + "\\" + Environment.NewLine);
        }

        public void Dispose() { Directory.Delete(root, true); }

        HostedInstaller Installer(bool withApp = true)
        {
            HostedInstaller installer = new HostedInstaller();
            installer.Context = new InstallContext();
            if (withApp)
                installer.Context.Parameters["AppFilePath"] = Path.Combine(root, "plugin.sh");
            installer.Context.Parameters["NewResourceFileDirectory"] = NewFolder;
            return installer;
        }

        string[] PluginCalls()
        {
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(log);
        }

        [Fact]
        public void InstallBacksUpReplacesDropsOldFolderAndRegisters()
        {
            File.WriteAllText(Path.Combine(OldFolder, "Energy Meters Specific.typ"), "8000141500000401 4");

            Installer().RunInstall();

            Assert.StartsWith("File: EnergyMeter5A.XIF", File.ReadAllText(Path.Combine(Import, "EnergyMeter5A.XIF")));
            Assert.Equal("someone else's", File.ReadAllText(Path.Combine(Import, "Other.XIF")));
            Assert.StartsWith("8000141500000401 4", File.ReadAllText(Path.Combine(Types, "Energy Meters Specific.typ")));
            Assert.Empty(Directory.GetFiles(OldFolder));
            Assert.Equal(new[] { NewFolder, "\t8000141500000401 4 Energy Meters Specific.typ" }, File.ReadAllLines(Catalog));
            Assert.Equal(new[] { "/Register", "/RegPlugin" }, PluginCalls());
            Assert.False(Directory.Exists(Path.Combine(Import, "Temp")));
            Assert.False(Directory.Exists(Path.Combine(Import, "SEInstallBackup")));
            Assert.False(Directory.Exists(Path.Combine(Types, "SEInstallBackup")));
            Assert.False(Directory.Exists(Path.Combine(OldFolder, "SEInstallBackup")));
        }

        [Fact]
        public void UninstallUnregistersThePlugin()
        {
            Installer().RunUninstall();

            Assert.Equal(new[] { "/Unregister", "/DeregPlugin" }, PluginCalls());
        }

        [Fact]
        public void RollbackAfterFailedInstallPutsEverythingBack()
        {
            // The old folder holds only the old type file, and the catalog indexed it at its last refresh.
            File.Delete(Path.Combine(OldFolder, "Energy Meters Specific.fmt"));
            File.WriteAllText(Path.Combine(OldFolder, "Energy Meters Specific.typ"), "8000141500000401 4");
            File.WriteAllLines(Catalog, new[] { OldFolder + "\\", "\t8000141500000401 4 Energy Meters Specific.typ" });
            Assert.Throws<InvalidOperationException>(() => Installer(false).RunInstall());
            Assert.Equal(new[] { NewFolder }, CatalogFolders);
            Assert.False(File.Exists(Path.Combine(OldFolder, "Energy Meters Specific.typ")));

            Installer().RunRollback();

            Assert.Equal("old template", File.ReadAllText(Path.Combine(Import, "EnergyMeter5A.XIF")));
            Assert.Equal("old type", File.ReadAllText(Path.Combine(Types, "Energy Meters Specific.typ")));
            Assert.Equal(new[] { OldFolder + "\\" }, CatalogFolders);
            Assert.Equal("8000141500000401 4", File.ReadAllText(Path.Combine(OldFolder, "Energy Meters Specific.typ")));
            Assert.Equal(new[] { "/Unregister", "/DeregPlugin" }, PluginCalls());
        }

        [Fact]
        public void ReinstallIntoTheSameFolderCountsTheDuplicateAsSuccess()
        {
            File.WriteAllText(Catalog, NewFolder + Environment.NewLine);
            File.WriteAllText(Path.Combine(OldFolder, "Energy Meters Specific.typ"), "8000141500000401 4");

            Installer().UpdateResourceFileCatalog();

            Assert.Equal(new[] { NewFolder }, CatalogFolders);
            Assert.Equal(2, Directory.GetFiles(OldFolder).Length);
        }

        [Fact]
        public void NoCatalogPathInTheRegistryFails()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks\LCA\Data Server\Defaults", "Format Catalog Path", "");

            Exception error = Assert.Throws<Exception>(() => Installer().UpdateResourceFileCatalog());
            Assert.Contains("could not be determined", error.Message);
        }

        [Fact]
        public void MissingFilesGiveTheInstallExceptions()
        {
            File.Delete(Catalog);
            Assert.StartsWith("Could not access", Assert.Throws<InstallException>(() => Installer().UpdateResourceFileCatalog()).Message);

            Directory.Delete(Path.Combine(Import, "Temp"), true);
            InstallException error = Assert.Throws<InstallException>(() => Installer().MoveOldFilesAndTransferNew());
            Assert.StartsWith("Could not access file", error.Message);
        }
    }
}
