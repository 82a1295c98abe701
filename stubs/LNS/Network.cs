// Stand-in for the LNS network database: one XML file, whose path is in the environment variable
// LNS_NETWORK, holds one system with its management mode, its component apps, its device
// templates and its devices. Changes to component apps and templates are saved back to it.
using System;
using System.IO;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace Echelon.LNS.Plugin.Framework
{
    public class LnsNetwork
    {
        private readonly string path;
        private readonly XDocument document;
        private readonly object saving = new object();

        public LcaNetwork Network { get; private set; }

        private LnsNetwork(string path)
        {
            this.path = path;
            document = XDocument.Load(path);
            XElement root = document.Root;
            Network = new LcaNetwork((string)root.Attribute("name"));
            foreach (XElement s in root.Elements("system"))
            {
                LcaSystem system = new LcaSystem(this, s);
                Network.Systems.Put(system);
                foreach (XElement sub in s.Elements("subsystem"))
                {
                    LcaSubsystem subsystem = new LcaSubsystem((string)sub.Attribute("name")) { Parent = system.Subsystems };
                    system.Subsystems.Put(subsystem);
                    foreach (XElement d in sub.Elements("device"))
                        subsystem.AppDevices.Put(new LcaAppDevice(d) { Parent = subsystem.AppDevices });
                }
            }
        }

        /// <summary>Opens the network file named by LNS_NETWORK.</summary>
        public static LnsNetwork Open()
        {
            string path = Environment.GetEnvironmentVariable("LNS_NETWORK");
            if (String.IsNullOrEmpty(path) || !File.Exists(path))
                throw new FileNotFoundException("Set LNS_NETWORK to the network file (see stubs/LNS/sample-network.xml).", path);
            return new LnsNetwork(path);
        }

        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
                parent.Add(child = new XElement(name));
            return child;
        }

        internal void Save()
        {
            lock (saving)
                document.Save(path);
        }
    }
}
