/*
 * Acts as a COM-registered plug-in that describes itself and two device-scope commands, Browse and
 * Configure, for the iEM3175 meter, and keeps a hidden form for them. Registering a device-scope
 * command finds the network's first system and checks its template library for a device template
 * whose program ID contains "8000141500000400". If none exists, it imports an XIF file from a
 * folder read from the registry, then adds a component app for the command to every matching
 * template. Unregistering walks the same templates and removes the app by name. Commands of any
 * other scope are passed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Echelon.LNS.Plugin;
using Echelon.LNS.Interop;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZENRETIX
{
    /// <summary>
    /// The ProgId here is the same string passed to oComponentApps.Add below, so registered
    /// component apps point back at this class.
    /// </summary>
    [Guid("487A786E-CB29-48E3-85AE-6AC657D3D7FB"), ProgId("ZENRETIX.iEM3175Plugin")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class iEM3175PluginObject : PluginObjectBase
    {
        /// <summary>
        /// The plug-in version is the assembly's major.minor, via Version.ToString(2), and is
        /// written again onto each component app at registration.
        /// </summary>
        private static readonly PluginInfo _PluginInfo = new PluginInfo(
            "Zallanex Electric iEM3175 Energy Meter",
            "Browser and Configure for Zallanex Electric iEM3175 Energy Meter",
            "3.23",
            "Zallanex Electric",
            "MELSALIO iEM3175 Device Plug-in",
            ComponentAppScope.Network,
            Assembly.GetExecutingAssembly().GetName().Version.ToString(2),
            Feature.Available,
            Feature.Available,
            Feature.NotAvailable);

        /// <summary>
        /// Both commands share device scope, program ID and model name and differ only in command
        /// ID and text. The program ID here has the same digits as the string searched for in the
        /// template loops, with colons added.
        /// </summary>
        private static readonly PluginCommand[] _PluginCommands = new PluginCommand[]
        {
            new PluginCommand("Zallanex Electric iEM3175 Energy Meter Browse",
                "View Device Values and Information",
                EnumCommandIds.DEVICE_BROWSER,
                EnumClassIds.Device,
                false, 
                ComponentAppScope.Device,
                "80:00:14:15:00:00:04:00",
                "iEM3175")
            ,
            new PluginCommand("Zallanex Electric iEM3175 Energy Meter Configure",
                "Configure Device with Plugin",
                EnumCommandIds.DEVICE_MANAGER,
                EnumClassIds.Device,
                false, 
                ComponentAppScope.Device,
                "80:00:14:15:00:00:04:00",
                "iEM3175")
        };

        public static PluginInfo PluginInfo { get { return iEM3175PluginObject._PluginInfo; } }
            
        public override PluginCommand[] PluginCommands{get {return iEM3175PluginObject._PluginCommands;} }

        /// <summary>
        /// The form is built once per plug-in object and stays hidden until something shows it.
        /// </summary>
        public iEM3175PluginObject()
        {
            this.PluginForm = new iEM3175PluginForm();
            PluginForm.Visible = false;
        }
        ~iEM3175PluginObject()
        {
            this.PluginForm = null;
        }

        /// <summary>
        /// Every device-scope path returns null, whether it succeeds, cannot import the template,
        /// or throws. Failures are reported only through a message box.
        /// </summary>
        protected override LcaComponentApps PreRegisterPluginCommand(PluginCommand command)
        {
            if (command.Scope == ComponentAppScope.Device)
            {
                try
                {
                    LcaNetwork oNetwork = (LcaNetwork) DecodeObjectName(EnumClassIds.Network, this.NetworkName);

                    LcaSystems oSystems = (LcaSystems)oNetwork.Systems;

                    // LNS collections are 1-based, so index 1 is the first system. Only that
                    // system's template library is searched.
                    LcaSystem oSystem = (LcaSystem)oSystems[1];

                    LcaTemplateLibrary oTemplateLibrary = (LcaTemplateLibrary)oSystem.TemplateLibrary;

                    LcaDeviceTemplates oDeviceTemplates = (LcaDeviceTemplates)oTemplateLibrary.DeviceTemplates;

                    bool isDevicePresent = false;
                    // Stops at the first template whose program ID contains the string, which only
                    // decides whether an import is needed.
                    for (int j = 1; j <= oDeviceTemplates.Count; j++)
                    {
                        LcaDeviceTemplate oDeviceTemplate = (LcaDeviceTemplate)oDeviceTemplates[j];

                        if (oDeviceTemplate.ProgramId.Contains("8000141500000400"))
                        {
                            isDevicePresent = true;
                            break;
                        }
                    }
                    if (!isDevicePresent)
                    {
                        //Import Device Template.
                        try
                        {
                            // If the value is missing, the default "" is returned. The path is
                            // joined to the file name with no separator, so the stored folder must
                            // end with one.
                            string strPath = (string) Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Zallanex Electric\iEM3175 LNS Plugin", "XIFPath", "");

                            // A null or empty path throws so that the catch below reports it, like
                            // an import failure.
                            if (string.IsNullOrEmpty(strPath))
                            {
                                throw new Exception();
                            }

                            // A new template is added under this name before the XIF is imported
                            // into it. If Import fails, the catch shows the message but does not
                            // remove the template.
                            LcaDeviceTemplate oDeviceTemplate = (LcaDeviceTemplate)oDeviceTemplates.Add("EnergyMeter63A", 1);

                            oDeviceTemplate.Import(strPath + "EnergyMeter63A.XIF");
                        }
                        catch
                        {
                            MessageBox.Show("Could Not Import The iEM3175 Device Template. Aborting Plugin Command Registration.");
                            // Aborts without trying to register the command on any template.
                            return null;
                        }
                    }

                    //Register Plugin.
                    for (int i = 1; i <= oDeviceTemplates.Count; i++)
                    {
                        // Unlike the search above, this loop does not stop at the first match:
                        // every matching template gets the component app.
                        LcaDeviceTemplate oDeviceTemplate = (LcaDeviceTemplate) oDeviceTemplates[i];

                        if (oDeviceTemplate.ProgramId.Contains("8000141500000400"))
                        {
                            LcaComponentApps oComponentApps = (LcaComponentApps) oDeviceTemplate.ComponentApps;

                            bool doesContainCommandName = false;
                            // Only detects a duplicate by exact name, so registering the same
                            // command twice leaves one entry.
                            for (int j = 1; j <= oComponentApps.Count; j++)
                            {
                                LcaComponentApp oComponentApp = (LcaComponentApp)oComponentApps[j];

                                if (oComponentApp.Name == command.Name)
                                {
                                    doesContainCommandName = true;
                                }
                            }

                            if (!doesContainCommandName)
                            {
                                oComponentApps.Add(command.Name, "ZENRETIX.iEM3175Plugin", (short)7);

                                // The new app is fetched again by name so its remaining properties
                                // can be set. This relies on the name being unique in the
                                // collection, which the check above maintains.
                                LcaComponentApp oComponentApp = (LcaComponentApp)oComponentApps[command.Name];

                                oComponentApp.CommandId = (int) command.CommandId;

                                oComponentApp.Description = command.Description;

                                oComponentApp.VersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);

                                oComponentApp.ManufacturerId = "Zallanex Electric";
                            }
                        }
                    }
                    return null;
                }
                catch (Exception exc)
                {
                    MessageBox.Show("ZALLANEX ELECTRIC iEM3175 PLUGIN COMMAND REGISTRATION FAILED. DETAILS:" + Environment.NewLine + exc.ToString());
                    return null;
                }
            }
            return base.PreRegisterPluginCommand(command);
        }

        /// <summary>
        /// Mirrors registration, but never imports and removes only apps whose name matches the
        /// command.
        /// </summary>
        protected override LcaComponentApps PreUnregisterPluginCommand(PluginCommand command)
        {
            if (command.Scope == ComponentAppScope.Device)
            {
                try
                {
                    LcaNetwork oNetwork = (LcaNetwork)DecodeObjectName(EnumClassIds.Network, this.NetworkName);

                    LcaSystems oSystems = (LcaSystems)oNetwork.Systems;

                    LcaSystem oSystem = (LcaSystem)oSystems[1];

                    LcaTemplateLibrary oTemplateLibrary = (LcaTemplateLibrary)oSystem.TemplateLibrary;

                    LcaDeviceTemplates oDeviceTemplates = (LcaDeviceTemplates)oTemplateLibrary.DeviceTemplates;

                    for (int j = 1; j <= oDeviceTemplates.Count; j++)
                    {
                        LcaDeviceTemplate oDeviceTemplate = (LcaDeviceTemplate)oDeviceTemplates[j];

                        if (oDeviceTemplate.ProgramId.Contains("8000141500000400"))
                        {
                            LcaComponentApps oComponentApps = (LcaComponentApps)oDeviceTemplate.ComponentApps;

                            bool doesContainCommandName = false;
                            // The count is read once. This is consistent because nothing is
                            // removed until the loop has finished.
                            int COUNT = oComponentApps.Count;
                            for (int COUNTER = 1; COUNTER <= COUNT; COUNTER ++)
                            {
                                LcaComponentApp oComponentApp = (LcaComponentApp)oComponentApps[COUNTER];

                                if (oComponentApp.Name == command.Name)
                                {
                                    doesContainCommandName = true;
                                    break;
                                }
                            }

                            if (doesContainCommandName)
                            {
                                // Removal happens by name after the scan, so the collection is not
                                // changed while it is being indexed.
                                oComponentApps.Remove(command.Name);
                            }
                        }
                    }
                    return null;
                }
                catch (Exception exc)
                {
                    MessageBox.Show("iEM3175 LON plug-in command Un-registration failed details:" + Environment.NewLine + exc.ToString());
                    return null;
                }
            }

            // Commands without device scope are handled entirely by the base class.
            return base.PreUnregisterPluginCommand(command);
        }
    }
}
