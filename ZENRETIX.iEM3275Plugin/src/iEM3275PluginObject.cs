/*
 * Registers this object with the LNS host through COM as a device plug-in offering two
 * device-class commands, Browse and Configure, and creates its hidden form at construction. When a
 * device-class command is registered, the network's template library is searched for a template
 * with a fixed program ID. If none is found, a template is imported from an XIF file whose folder
 * comes from the registry. A component app is then added for the command to each matching
 * template. Unregistration walks the same templates and removes the app with the command's name,
 * and other command scopes go to the base class.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using Microsoft.Win32;

using Echelon.LNS.Plugin;
using Echelon.LNS.Interop;

using ZENRETIX;

namespace ZENRETIX
{
    /// <summary>
    /// The ProgID set here is the same string passed to each component app added at registration,
    /// which ties those apps to this COM class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CBBBEAF8-48BB-4B68-98D2-094A57B13BA6")]
    [System.Runtime.InteropServices.ProgId("ZENRETIX.iEM3275Plugin")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class iEM3275PluginObject : PluginObjectBase
    {
        // ************************** //
        // > Plug-in Command variable  //
        // ************************** //

        private static readonly PluginInfo _PluginInfo = new PluginInfo(
            "Zallanex Electric iEM3275 Energy Meter",
            "Browser and Configure for Zallanex Electric iEM3275 Energy Meter",
            "3.23",
            "Zallanex Electric",
            "MELSALIO iEM3275 Device Plug-in",
            ComponentAppScope.Network,
            Assembly.GetExecutingAssembly().GetName().Version.ToString(2), // Plug-In Version Number
            Feature.PluginCommand,
            Feature.PluginCommand,
            ~(Feature)0
            );

        /// <summary>
        /// Both commands use device-class scope, so they take the template-based registration path
        /// below rather than the base class path, and both carry the same program ID and model
        /// text.
        /// </summary>
        private static readonly PluginCommand[] _PluginCommands = new PluginCommand[]
        {
            new PluginCommand("Zallanex Electric iEM3275 Energy Meter Browse", "View Device Values and Information", EnumCommandIds.Browse, EnumClassIds.DeviceClass, false, ComponentAppScope.DeviceClass, "80:00:14:15:00:00:04:01", "iEM3275"),
            new PluginCommand("Zallanex Electric iEM3275 Energy Meter Configure", "Configure Device with Plugin", EnumCommandIds.Configure, EnumClassIds.DeviceClass, false, ComponentAppScope.DeviceClass, "80:00:14:15:00:00:04:01", "iEM3275")
        };

        // ************************** //
        // > Form Constructor/Deconstr //
        // ************************** //

        public static PluginInfo PluginInfo
        {
            get { return _PluginInfo; }
        }
        public override PluginCommand[] PluginCommands
        {
            // Returns the same static array for every instance, so changes to one element are seen
            // by all objects.
            get { return _PluginCommands; }
        }

        public iEM3275PluginObject()
        {
            // The form is created together with the object and hidden at once.
            base.PluginForm = new iEM3275PluginForm();
            PluginForm.Visible = false;
        }
        ~iEM3275PluginObject()
        {
            // Drops the form reference when the object is finalized.
            base.PluginForm = null;
        }

        // ****************************************************** //
        // > Plug-in command registration and unregistration       //
        // ****************************************************** //

        protected override LcaComponentApps PreRegisterPluginCommand(PluginCommand command)
        {
            // Only device-class commands are handled here; every other scope falls through to the
            // base implementation.
            if (command.Scope == ComponentAppScope.DeviceClass)
            {
                try
                {
                    //Check if device template registered, registered command if not registered.

                    LcaNetwork Network = (LcaNetwork)DecodeObjectName(EnumClassIds.NetworkClass, base.NetworkName);
                    // LNS collections are indexed from 1, as the loops below show, so this takes
                    // the first system of the network.
                    LcaSystems Systems = (LcaSystems)Network.Systems;
                    LcaSystem System = (LcaSystem)Systems[1];
                    LcaTemplateLibrary Library = (LcaTemplateLibrary)System.TemplateLibrary;
                    LcaDeviceTemplates DeviceTemplates = (LcaDeviceTemplates)Library.DeviceTemplates;
                    LcaDeviceTemplate DeviceTemplate;
                    bool Found = false;
                    // First pass only checks whether any template with the program ID already
                    // exists.
                    for (int i = 1; i <= DeviceTemplates.Count; i++)
                    {
                        DeviceTemplate = (LcaDeviceTemplate)DeviceTemplates[i];
                        if (DeviceTemplate.ProgramId.Contains("8000141500000401"))
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (!Found)
                    {
                        try
                        {
                            // Registry.GetValue returns null when the key is missing and the empty
                            // default when the value is missing, and the check below rejects both;
                            // the file name is appended directly, so the stored path must end with
                            // a directory separator.
                            string TemplatePath = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zallanex Electric\\iEM3275 LNS Plugin", "XIFPath", "");
                            if (String.IsNullOrEmpty(TemplatePath))
                            {
                                // Throwing sends control to the catch below, which reports the
                                // failure and stops registration just as a failed import does.
                                throw new Exception();
                            }

                            DeviceTemplate = (LcaDeviceTemplate)DeviceTemplates.Add("EnergyMeter5A", 1);
                            DeviceTemplate.Import(TemplatePath + "EnergyMeter5A.XIF");
                        }
                        catch
                        {
                            MessageBox.Show("Could Not Import The iEM3275 Device Template. Aborting Plugin Command Registration.");
                            return null;
                        }
                    }

                    // Second full pass, so a template imported just above is found as well; every
                    // template that matches gets the command added.
                    for (int i = 1; i <= DeviceTemplates.Count; i++)
                    {
                        DeviceTemplate = (LcaDeviceTemplate)DeviceTemplates[i];
                        if (DeviceTemplate.ProgramId.Contains("8000141500000401"))
                        {
                            LcaComponentApps ComponentApps = (LcaComponentApps)DeviceTemplate.ComponentApps;
                            bool Registered = false;
                            // Scans all apps by name so the same command is not added twice when
                            // registration runs again.
                            for (int j = 1; j <= ComponentApps.Count; j++)
                            {
                                LcaComponentApp RegedApp = (LcaComponentApp)ComponentApps[j];
                                if (RegedApp.Name == command.Name)
                                {
                                    Registered = true;
                                }
                            }
                            if (!Registered)
                            {
                                ComponentApps.Add(command.Name, "ZENRETIX.iEM3275Plugin", 7);
                                LcaComponentApp App;
                                // After adding, the app is looked up by name so that its command
                                // ID, description, version and manufacturer can be set.
                                App = (LcaComponentApp)ComponentApps[command.Name];
                                App.CommandId = (int)command.CommandId;
                                App.Description = command.Description;
                                // Uses the same two-part assembly version as the plugin metadata.
                                App.VersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
                                App.ManufacturerId = "Zallanex Electric";
                            }
                        }
                    }
                    // Returns null both on success and in the catch below, so callers cannot tell
                    // the two apart from the return value; failures are seen only through the
                    // message box.
                    return null;
                }
                catch (Exception ex)
                {
                    // Shows the full exception text, including the stack trace, to the user.
                    MessageBox.Show("ZALLANEX ELECTRIC iEM3275 PLUGIN COMMAND REGISTRATION FAILED. DETAILS:" + Environment.NewLine + ex.ToString());
                    return null;
                }
            }
            else
            {
                return base.PreRegisterPluginCommand(command);
            }
        }

        protected override LcaComponentApps PreUnregisterPluginCommand(PluginCommand command)
        {
            // Mirrors registration: only device-class commands are removed here, and other scopes
            // are passed to the base class.
            if (command.Scope == ComponentAppScope.DeviceClass)
            {
                try
                {
                    //Unregister the plug-in if Device Command

                    LcaNetwork Network = (LcaNetwork)DecodeObjectName(EnumClassIds.NetworkClass, base.NetworkName);
                    LcaSystems Systems = (LcaSystems)Network.Systems;
                    LcaSystem System = (LcaSystem)Systems[1];
                    LcaTemplateLibrary Library = (LcaTemplateLibrary)System.TemplateLibrary;
                    LcaDeviceTemplates DeviceTemplates = (LcaDeviceTemplates)Library.DeviceTemplates;
                    for (int i = 1; i <= DeviceTemplates.Count; i++)
                    {
                        LcaDeviceTemplate DeviceTemplate = (LcaDeviceTemplate)DeviceTemplates[i];
                        if (DeviceTemplate.ProgramId.Contains("8000141500000401"))
                        {
                            LcaComponentApps ComponentApps = (LcaComponentApps)DeviceTemplate.ComponentApps;
                            bool Registered = false;
                            // The count is read once and the loop stops at the first name match;
                            // removal happens after the loop, so the collection is not changed
                            // while it is being walked.
                            for (int j = 1, c = ComponentApps.Count; j <= c; j++)
                            {
                                LcaComponentApp RegedApp = (LcaComponentApp)ComponentApps[j];
                                if (RegedApp.Name == command.Name)
                                {
                                    Registered = true;
                                    break;
                                }
                            }
                            // Templates without this command are left unchanged, so unregistering
                            // twice is harmless.
                            if (Registered) ComponentApps.Remove(command.Name);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("iEM3275 LON plug-in command Un-registration failed details:" + Environment.NewLine + ex.ToString());
                    return null;
                }
            }
            else
            {
                // Non-device-class commands are unregistered by the base implementation.
                return base.PreUnregisterPluginCommand(command);
            }
        }
    }
}
