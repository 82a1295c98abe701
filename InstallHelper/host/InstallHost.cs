// Does the Windows Installer host's part for the setup custom action, which is not here: it puts
// the command line's /Name=value parameters into the installer's context and runs the
// InstallHelperClass handlers in the host's order.
using System;
using System.Collections;
using System.Configuration.Install;

namespace InstallHelper
{
    class InstallHost : InstallHelperClass
    {
        /// <summary>
        /// Exit codes: 0 on success, 1 when a handler throws, 2 for a missing or unknown action.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: InstallHost.exe install|uninstall|rollback /AppFilePath=... /NewResourceFileDirectory=...");
                return 2;
            }
            InstallHost installer = new InstallHost();
            installer.Context = new InstallContext();
            // args[0] is the action, so parameters start at index 1. For "/AppFilePath=C:\a.exe"
            // the '=' is at 12, which gives the key "AppFilePath" and the value "C:\a.exe".
            // Arguments without a leading slash or an '=' are skipped, and a repeated name keeps
            // its last value.
            for (int i = 1; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                if (args[i].StartsWith("/") && equals > 0)
                    installer.Context.Parameters[args[i].Substring(1, equals - 1)] = args[i].Substring(equals + 1);
            }
            // The state starts new and empty on every run, so nothing saved during install is seen
            // by a later uninstall or rollback run.
            IDictionary state = new Hashtable();
            try
            {
                // Action names are matched case-sensitively.
                switch (args[0])
                {
                    case "install":
                        installer.OnBeforeInstall(state);
                        installer.Install(state);
                        installer.OnAfterInstall(state);
                        break;
                    case "uninstall":
                        installer.OnBeforeUninstall(state);
                        break;
                    case "rollback":
                        installer.OnBeforeRollback(state);
                        break;
                    default:
                        Console.WriteLine("unknown action " + args[0]);
                        return 2;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(args[0] + " failed: " + ex.Message);
                return 1;
            }
            Console.WriteLine(args[0] + " done");
            return 0;
        }
    }
}
