// Stand-in for the LNS object server's interop types (Echelon.LNS.Interop), which cannot be had
// here. The objects are backed by the network file that LnsNetwork loads (see Network.cs):
// collections are 1-based and also take a name, a name that is not there throws, and data point
// values are kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Echelon.LNS.Plugin.Framework;

namespace Echelon.LNS.Interop
{
    public enum EnumClassIds { Network = 1, NetworkClass = 1, Device = 2, DeviceClass = 2 }

    public enum EnumCommandIds
    {
        Browse = 1, DEVICE_BROWSER = 1,
        Configure = 2, DEVICE_MANAGER = 2,
        Sb_Cmd_Environment_Commission = 3,
        Sb_Cmd_Device_Info = 4
    }

    public enum EnumSysMgmtMode { DeferConfigUpdates = 0, Match = 1 }

    public interface ILcaNamed { string Name { get; } }

    public class LcaCollection<T> : IEnumerable where T : class, ILcaNamed
    {
        protected readonly List<T> items = new List<T>();
        public object Parent { get; internal set; }
        public int Count { get { return items.Count; } }

        internal void Put(T item) { items.Add(item); }

        /// <summary>A 1-based index, or a name.</summary>
        public T this[object index]
        {
            get
            {
                if (index is string)
                    return Find((string)index) ?? throw NotFound(index);
                int i = Convert.ToInt32(index);
                if (i < 1 || i > items.Count)
                    throw NotFound(index);
                return items[i - 1];
            }
        }

        internal T Find(string name) { return items.Find(item => item.Name == name); }

        internal static COMException NotFound(object key)
        {
            return new COMException("LNS: item '" + key + "' not found in the collection.", unchecked((int)0x80040000 + 4));
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class LcaNetwork
    {
        internal LcaNetwork(string name) { Name = name; Systems = new LcaSystems(); }
        public string Name { get; private set; }
        public LcaSystems Systems { get; private set; }
    }

    public class LcaSystems : LcaCollection<LcaSystem> { }

    public class LcaSystem : ILcaNamed
    {
        internal LcaSystem(LnsNetwork file, XElement x)
        {
            Name = (string)x.Attribute("name") ?? "System";
            MgmtMode = (EnumSysMgmtMode)Enum.Parse(typeof(EnumSysMgmtMode), (string)x.Attribute("mgmtMode") ?? "Match");
            ComponentApps = new LcaComponentApps(file, LnsNetwork.Child(x, "componentApps")) { Parent = this };
            TemplateLibrary = new LcaTemplateLibrary { DeviceTemplates = new LcaDeviceTemplates(file, LnsNetwork.Child(x, "templates")) };
            Subsystems = new LcaSubsystems { Parent = this };
        }
        public string Name { get; private set; }
        public EnumSysMgmtMode MgmtMode { get; set; }
        public LcaComponentApps ComponentApps { get; private set; }
        public LcaTemplateLibrary TemplateLibrary { get; private set; }
        public LcaSubsystems Subsystems { get; private set; }
    }

    public class LcaTemplateLibrary
    {
        public LcaDeviceTemplates DeviceTemplates { get; internal set; }
    }

    public class LcaDeviceTemplates : LcaCollection<LcaDeviceTemplate>
    {
        private readonly LnsNetwork file;
        private readonly XElement x;

        internal LcaDeviceTemplates(LnsNetwork file, XElement x)
        {
            this.file = file;
            this.x = x;
            foreach (XElement t in x.Elements("template"))
                Put(new LcaDeviceTemplate(file, t));
        }

        public LcaDeviceTemplate Add(string name, int templateType)
        {
            if (Find(name) != null)
                throw new COMException("LNS: a device template named '" + name + "' exists already.");
            XElement t = new XElement("template", new XAttribute("name", name), new XAttribute("programId", ""));
            x.Add(t);
            LcaDeviceTemplate template = new LcaDeviceTemplate(file, t);
            Put(template);
            file.Save();
            return template;
        }

        /// <summary>The first template with this program ID (written without colons).</summary>
        public LcaDeviceTemplate ItemByProgramId(string programId)
        {
            return items.Find(t => t.ProgramId == programId) ?? throw NotFound(programId);
        }
    }

    public class LcaDeviceTemplate : ILcaNamed
    {
        private static readonly Regex ProgramIdPattern = new Regex(@"\b[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){7}\b");
        private readonly LnsNetwork file;
        private readonly XElement x;

        internal LcaDeviceTemplate(LnsNetwork file, XElement x)
        {
            this.file = file;
            this.x = x;
            ComponentApps = new LcaComponentApps(file, x) { Parent = this };
        }

        public string Name { get { return (string)x.Attribute("name"); } }
        public string ProgramId { get { return (string)x.Attribute("programId"); } }
        public LcaComponentApps ComponentApps { get; private set; }

        /// <summary>Takes the program ID from the first line of the device-interface file that holds one.</summary>
        public void Import(string xifPath)
        {
            // Only the program ID is taken from the device-interface file in this stub, whereas
            // LNS imports the file's whole device interface into the template.
            foreach (string line in File.ReadAllLines(xifPath.Replace('\\', Path.DirectorySeparatorChar)))
            {
                Match found = ProgramIdPattern.Match(line);
                if (found.Success)
                {
                    x.SetAttributeValue("programId", found.Value.Replace(":", "").ToUpperInvariant());
                    file.Save();
                    return;
                }
            }
            throw new COMException("LNS: no program ID in " + xifPath);
        }
    }

    public class LcaComponentApps : LcaCollection<LcaComponentApp>
    {
        private readonly LnsNetwork file;
        private readonly XElement x;

        internal LcaComponentApps(LnsNetwork file, XElement x)
        {
            this.file = file;
            this.x = x;
            foreach (XElement app in x.Elements("app"))
                Put(new LcaComponentApp(file, app));
        }

        public LcaComponentApp Add(string name, string progId, int flags)
        {
            if (Find(name) != null)
                throw new COMException("LNS: a component app named '" + name + "' exists already.");
            XElement a = new XElement("app", new XAttribute("name", name), new XAttribute("progId", progId));
            x.Add(a);
            LcaComponentApp app = new LcaComponentApp(file, a);
            Put(app);
            file.Save();
            return app;
        }

        public void Remove(object index)
        {
            LcaComponentApp app = this[index];
            items.Remove(app);
            app.x.Remove();
            file.Save();
        }
    }

    public class LcaComponentApp : ILcaNamed
    {
        private readonly LnsNetwork file;
        internal readonly XElement x;

        internal LcaComponentApp(LnsNetwork file, XElement x) { this.file = file; this.x = x; }

        private void Set(string name, object value) { x.SetAttributeValue(name, value); file.Save(); }

        public string Name { get { return (string)x.Attribute("name"); } }
        public string ProgId { get { return (string)x.Attribute("progId"); } }
        public int CommandId { get { return (int?)x.Attribute("commandId") ?? 0; } set { Set("commandId", value); } }
        public string Description { get { return (string)x.Attribute("description"); } set { Set("description", value); } }
        public string VersionNumber { get { return (string)x.Attribute("version"); } set { Set("version", value); } }
        public string ManufacturerId { get { return (string)x.Attribute("manufacturer"); } set { Set("manufacturer", value); } }
    }

    public class LcaSubsystems : LcaCollection<LcaSubsystem> { }

    public class LcaSubsystem : ILcaNamed
    {
        internal LcaSubsystem(string name) { Name = name; AppDevices = new LcaAppDevices { Parent = this }; }
        public string Name { get; private set; }
        public object Parent { get; internal set; }
        public LcaAppDevices AppDevices { get; private set; }
    }

    public class LcaAppDevices : LcaCollection<LcaAppDevice> { }

    public interface ILcaAppDevice : ILcaNamed
    {
        LcaInterface Interface { get; }
        bool HasBeenCommissioned { get; }
        short Test();
        object Parent { get; }
    }

    public class LcaAppDevice : ILcaAppDevice
    {
        internal LcaAppDevice(XElement x)
        {
            Name = (string)x.Attribute("name");
            ProgramId = (string)x.Attribute("programId");
            // The commissioned flag and the test result are fixed values read from the network
            // file in this stub; a device with no commissioned attribute counts as commissioned.
            // In LNS they come from the device itself, and Test runs a test on the network.
            HasBeenCommissioned = (bool?)x.Attribute("commissioned") ?? true;
            testResult = (short?)x.Attribute("test") ?? 0;
            Interface = new LcaInterface(this, x);
        }
        private readonly short testResult;
        public string Name { get; private set; }
        /// <summary>Which device template the device was made from.</summary>
        internal string ProgramId { get; private set; }
        public LcaInterface Interface { get; private set; }
        public bool HasBeenCommissioned { get; private set; }
        public object Parent { get; internal set; }
        /// <summary>0 when the device passes its test.</summary>
        public short Test() { return testResult; }
    }

    public class LcaInterface
    {
        internal LcaInterface(LcaAppDevice device, XElement x)
        {
            NetworkVariables = new LcaNetworkVariables();
            foreach (XElement nv in x.Elements("nv"))
                NetworkVariables.Put(new LcaNetworkVariable(device.Name, nv));
            LonMarkObjects = new LcaLonMarkObjects();
            foreach (XElement lo in x.Elements("object"))
                LonMarkObjects.Put(new LcaLonMarkObject(device.Name, lo));
        }
        public LcaNetworkVariables NetworkVariables { get; private set; }
        public LcaLonMarkObjects LonMarkObjects { get; private set; }
    }

    public class LcaNetworkVariables : LcaCollection<LcaNetworkVariable>
    {
        public LcaNetworkVariable ItemByProgrammaticName(string name) { return this[name]; }
        public LcaNetworkVariable get_ItemByProgrammaticName(string name) { return this[name]; }
    }

    public interface ILcaNetworkVariable : ILcaNamed
    {
        LcaDataPoint GetDataPoint(int index);
    }

    public class LcaNetworkVariable : ILcaNetworkVariable
    {
        private readonly LcaDataPoint dataPoint;
        internal LcaNetworkVariable(string device, XElement x)
        {
            Name = (string)x.Attribute("name");
            dataPoint = new LcaDataPoint(device + " " + Name, (string)x.Attribute("value"));
        }
        public string Name { get; private set; }
        public LcaDataPoint GetDataPoint(int index) { return dataPoint; }
    }

    public class LcaLonMarkObjects : LcaCollection<LcaLonMarkObject> { }

    public class LcaLonMarkObject : ILcaNamed
    {
        internal LcaLonMarkObject(string device, XElement x)
        {
            Name = (string)x.Attribute("name");
            ConfigProperties = new LcaConfigProperties();
            foreach (XElement cp in x.Elements("cp"))
                ConfigProperties.Put(new LcaConfigProperty(device, cp));
        }
        public string Name { get; private set; }
        public LcaConfigProperties ConfigProperties { get; private set; }
    }

    public class LcaConfigProperties : LcaCollection<LcaConfigProperty> { }

    public class LcaConfigProperty : ILcaNamed
    {
        private readonly LcaDataPoint dataPoint;
        internal LcaConfigProperty(string device, XElement x)
        {
            Name = (string)x.Attribute("name");
            dataPoint = new LcaDataPoint(device + " " + Name, (string)x.Attribute("value"));
        }
        public string Name { get; private set; }
        public LcaDataPoint GetDataPoint(int index, int source) { return dataPoint; }
    }

    public interface ILcaDataPoint
    {
        dynamic Value { get; }
        dynamic FormattedValue { get; set; }
    }

    public class LcaDataPoint : ILcaDataPoint
    {
        private readonly string label;
        private string text;

        internal LcaDataPoint(string label, string text) { this.label = label; this.text = text ?? ""; }

        /// <summary>The formatted value read as a number (its first word).</summary>
        public dynamic Value
        {
            get
            {
                string first = text.Trim().Split(' ')[0];
                return double.Parse(first, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Every write is kept and printed as "device variable = text".</summary>
        public dynamic FormattedValue
        {
            get { return text; }
            // A write here only keeps the text in memory and prints it in this stub, whereas LNS
            // writes the value to the device on the network.
            set
            {
                text = Convert.ToString(value, CultureInfo.InvariantCulture);
                Console.WriteLine(label + " = " + text);
            }
        }
    }
}
