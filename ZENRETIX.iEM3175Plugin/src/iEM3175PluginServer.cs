using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    class iEM3175PluginServer : PluginServerBase
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The PluginObjectBase-derived classes this server hosts.
            Type[] publicTypes = new Type[1] { typeof(iEM3175PluginObject) };
            iEM3175PluginServer server = new iEM3175PluginServer();
            server.StartPluginServer(args, publicTypes);
        }
    }
}
