using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

// The tests share the registry and the LNS_NETWORK variable.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Repo
    {
        public static readonly string Root = Find(AppDomain.CurrentDomain.BaseDirectory);

        static string Find(string dir)
        {
            return Directory.Exists(Path.Combine(dir, "stubs")) ? dir : Find(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        /// <summary>Lays out a LonWorks folder and its registry values with the setup stand-in.</summary>
        public static void SetupLonWorks(string root)
        {
            Process setup = Process.Start(new ProcessStartInfo("bash", "stubs/setup-lonworks.sh '" + root + "'")
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true });
            setup.StandardOutput.ReadToEnd();
            setup.WaitForExit();
            if (setup.ExitCode != 0)
                throw new Exception("setup-lonworks.sh failed");
            // Mono caches registry keys in the process, so what the script wrote is set here too.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks", "LonWorks Path", root);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\LonWorks\LCA\Data Server\Defaults", "Format Catalog Path", root + "/Types");
            foreach (string meter in new[] { "iEM3175", "iEM3275" })
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Zallanex Electric\" + meter + " LNS Plugin", "XIFPath", root + "/import/Zallanex Electric/");
        }
    }
}
