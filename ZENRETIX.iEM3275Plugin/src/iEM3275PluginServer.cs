using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    class iEM3275PluginServer : PluginServerBase
    {
        /// <summary>
        /// Windows Forms and COM hosting need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Visual styles must be set before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The array of PluginObjectBase-derived classes that we
            // are hosting.
            Type[] publicTypes = new Type[1] { typeof(iEM3275PluginObject) };
            iEM3275PluginServer server = new iEM3275PluginServer();

            // Start the server, supplying the command-line arguments and 
            // the array of type objects
            server.StartPluginServer(args, publicTypes);
        }
    }
}
