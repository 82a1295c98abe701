// Stand-in for the LNS plug-in framework (Echelon.LNS.Plugin) and for the LNS host (LonMaker)
// that registers plug-ins and starts them on a device. PluginServerBase.StartPluginServer plays
// the host on the network file that LnsNetwork opens.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;

[assembly: InternalsVisibleTo("Tests")]

namespace Echelon.LNS.Plugin
{
    [Flags]
    public enum Feature { NotAvailable = 0, Available = 1, PluginCommand = 2 }

    public enum ComponentAppScope { Network = 1, Device = 2, DeviceClass = 2 }

    public class PluginInfo
    {
        public PluginInfo(string name, string description, string lnsVersion, string manufacturer, string registeredName,
            ComponentAppScope scope, string version, Feature browse, Feature configure, Feature other)
        {
            Description = description;
            Manufacturer = manufacturer;
            RegisteredName = registeredName;
            Version = version;
        }
        public string Description { get; private set; }
        public string Manufacturer { get; private set; }
        /// <summary>The name the plug-in is registered under at system level.</summary>
        public string RegisteredName { get; private set; }
        public string Version { get; private set; }
    }

    public class PluginCommand
    {
        public PluginCommand(string name, string description, EnumCommandIds commandId, EnumClassIds classId,
            bool hidden, ComponentAppScope scope, string programId, string deviceName)
        {
            Name = name;
            Description = description;
            CommandId = commandId;
            Scope = scope;
        }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public EnumCommandIds CommandId { get; private set; }
        public ComponentAppScope Scope { get; private set; }
    }

    public class PluginAction
    {
        public PluginAction(object lcaObject, EnumCommandIds commandId) { LcaObject = lcaObject; CommandId = commandId; }
        public object LcaObject { get; private set; }
        public EnumCommandIds CommandId { get; private set; }
    }

    public class PluginFormBase : Form
    {
        public PluginObjectBase Plugin { get; set; }

        /// <summary>The host calls this once the plug-in's actions are set.</summary>
        protected internal virtual void ActivatePlugin() { }
    }

    public abstract class PluginObjectBase
    {
        private PluginFormBase form;
        internal LnsNetwork Database;

        public PluginFormBase PluginForm
        {
            get { return form; }
            set { form = value; if (value != null) value.Plugin = this; }
        }

        public string NetworkName { get { return Database.Network.Name; } }

        public List<PluginAction> Actions { get; } = new List<PluginAction>();

        public abstract PluginCommand[] PluginCommands { get; }

        public object DecodeObjectName(EnumClassIds classId, string name)
        {
            // Only the network itself, looked up by its name, is decoded in this stub; any other
            // class or name throws, whereas LNS also decodes objects of its other classes.
            if (classId == EnumClassIds.Network && name == Database.Network.Name)
                return Database.Network;
            throw new COMException("LNS: no object '" + name + "' of class " + classId);
        }

        internal LcaSystem HostSystem { get { return (LcaSystem)Database.Network.Systems[1]; } }

        /// <summary>Where the command is to be added; null when the plug-in has done it itself.</summary>
        protected internal virtual LcaComponentApps PreRegisterPluginCommand(PluginCommand command)
        {
            return HostSystem.ComponentApps;
        }

        protected internal virtual LcaComponentApps PreUnregisterPluginCommand(PluginCommand command)
        {
            return HostSystem.ComponentApps;
        }
    }

    public class PluginServerBase
    {
        public void StartPluginServer(string[] args, Type[] types)
        {
            Type type = types[0];
            string command = args.Length > 0 ? args[0] : "";
            // These two switches only print a line in this stub, whereas the LNS plug-in server
            // registers or unregisters its COM server with them.
            if (command == "/Register" || command == "/Unregister")
            {
                Console.WriteLine(command + ": there is no COM here, nothing to do.");
                return;
            }
            LnsNetwork database = LnsNetwork.Open();
            string progId = ((ProgIdAttribute)type.GetCustomAttribute(typeof(ProgIdAttribute))).Value;
            PluginInfo info = (PluginInfo)type.GetProperty("PluginInfo", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            PluginObjectBase plugin = (PluginObjectBase)Activator.CreateInstance(type);
            plugin.Database = database;
            LcaComponentApps systemApps = plugin.HostSystem.ComponentApps;

            if (command == "/RegPlugin")
            {
                if (systemApps.Find(info.RegisteredName) == null)
                {
                    LcaComponentApp app = systemApps.Add(info.RegisteredName, progId, 0);
                    app.Description = info.Description;
                    app.VersionNumber = info.Version;
                    app.ManufacturerId = info.Manufacturer;
                }
                foreach (PluginCommand pluginCommand in plugin.PluginCommands)
                {
                    LcaComponentApps apps = plugin.PreRegisterPluginCommand(pluginCommand);
                    if (apps != null && apps.Find(pluginCommand.Name) == null)
                        apps.Add(pluginCommand.Name, progId, 0).CommandId = (int)pluginCommand.CommandId;
                }
                Console.WriteLine("/RegPlugin: " + info.RegisteredName + " registered.");
            }
            else if (command == "/DeregPlugin")
            {
                foreach (PluginCommand pluginCommand in plugin.PluginCommands)
                {
                    LcaComponentApps apps = plugin.PreUnregisterPluginCommand(pluginCommand);
                    if (apps != null && apps.Find(pluginCommand.Name) != null)
                        apps.Remove(pluginCommand.Name);
                }
                if (systemApps.Find(info.RegisteredName) != null)
                    systemApps.Remove(info.RegisteredName);
                Console.WriteLine("/DeregPlugin: " + info.RegisteredName + " removed.");
            }
            else
            {
                Browse(plugin, progId);
            }
        }

        /// <summary>Starts the plug-in on each device whose template carries one of its commands.</summary>
        private static void Browse(PluginObjectBase plugin, string progId)
        {
            LcaSystem system = plugin.HostSystem;
            foreach (LcaSubsystem subsystem in system.Subsystems)
                foreach (LcaAppDevice device in subsystem.AppDevices)
                    foreach (LcaDeviceTemplate template in system.TemplateLibrary.DeviceTemplates)
                        if (template.ProgramId == device.ProgramId)
                            foreach (LcaComponentApp app in template.ComponentApps)
                                if (app.ProgId == progId)
                                {
                                    plugin.Actions.Add(new PluginAction(device, (EnumCommandIds)app.CommandId));
                                    break;
                                }
            if (plugin.Actions.Count == 0)
            {
                Console.WriteLine("No device carries a command of " + progId + ": run /RegPlugin first.");
                return;
            }
            plugin.PluginForm.Visible = true;
            plugin.PluginForm.ActivatePlugin();
            Application.Run(plugin.PluginForm);
        }
    }
}
