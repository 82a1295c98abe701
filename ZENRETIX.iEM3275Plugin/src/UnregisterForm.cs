/*
 * Provides a Windows Forms dialog that removes plug-in registrations in the LNS object model. It
 * can run as an automatic pre-uninstall sweep, or remove one command at a time chosen by the user.
 * The caller sets the device field before any action. Every path climbs from that device through
 * its parent collections to the system object. It then works either on the system's component-app
 * collection or on the component apps of one device template looked up by a fixed program ID.
 * Progress and errors go into the results text box, whose colour ends blue, red or green.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Echelon.LNS.Plugin;
using Echelon.LNS.Interop;

namespace ZENRETIX
{
    /// <summary>
    /// Holds no state beyond the device reference and its controls. Every handler walks the parent
    /// chain again, so each action sees the objects as they stand at the moment of the click.
    /// </summary>
    public class UnregisterForm : Form
    {
        #region Variables
        /// <summary>
        /// Must be set before any action runs, because each path reads device.Parent. A null here
        /// throws inside the outer try and shows up as the 'failed while attempting to get system
        /// object' message, or as 'Problem Accessing Command Names!' when populating.
        /// </summary>
        public LcaAppDevice device;
        public PluginObjectBase Plugin;

        private System.Windows.Forms.Label label_scope;
        private System.Windows.Forms.Label label_command;
        private System.Windows.Forms.ComboBox comboBox_Scope;
        private System.Windows.Forms.ComboBox comboBox_Commands;
        private System.Windows.Forms.Button btn_populateCommand;
        private System.Windows.Forms.Button btn_unregister;
        private System.Windows.Forms.TextBox tb_UnregisterResults;
        private System.Windows.Forms.Button btn_exit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public UnregisterForm()
        {
            InitializeComponent();

            // Put us in the center of the screen's working area
            StartPosition = FormStartPosition.Manual;
            // Example: for a working area at X 0 that is 1920 wide and a form 330 wide, X = (1920
            // - 330) / 2 = 795. Integer division drops any half pixel. The start position is set
            // to Manual first so that this Location is kept instead of being replaced by the
            // default placement.
            Location = new Point(Screen.FromControl(this).WorkingArea.X + (Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, Screen.FromControl(this).WorkingArea.Y + (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }
        #endregion

        /// <summary>
        /// Turns the dialog into a plain results window for the pre-uninstall run. It hides both
        /// pickers and both action buttons, relabels Exit as OK and enlarges the text box. Call it
        /// before RunPreUninstall so the output lands in the resized box. The form is centred again
        /// because its size has changed.
        /// </summary>
        public void ViewPreUninstall()
        {
            label_scope.Visible = false;
            label_command.Visible = false;
            comboBox_Scope.Visible = false;
            comboBox_Commands.Visible = false;
            btn_unregister.Visible = false;
            btn_populateCommand.Visible = false;
            btn_exit.Text = "OK";

            // The text box is placed at (20, 22) with a height of 170, so its bottom edge is at
            // 192. That sits just above the OK button, whose top is at y 197.
            this.Width = 470;
            this.Height = 260;
            tb_UnregisterResults.Width = 430;
            tb_UnregisterResults.Height = 170;
            tb_UnregisterResults.Location = new Point(20, 22);
            btn_exit.Location = new Point(189, 197);

            // Put us in the center of the screen's working area
            Location = new Point(Screen.FromControl(this).WorkingArea.X + (Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, Screen.FromControl(this).WorkingArea.Y + (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }
        /// <summary>
        /// Shared by the Exit button and, after ViewPreUninstall, by the OK button, since only the
        /// caption changes. Nothing already removed is restored on close.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes the plug-in in two stages. First it removes one matching entry from the
        /// system-level component apps, then every component app of the fixed device template. A
        /// stage that throws turns the text red and returns at once, so a failure at system level
        /// skips the template stage. The text turns green only when both stages finish without
        /// throwing and the template had at least one command. A system-level 'Not Found.' does not
        /// by itself prevent the green.
        /// </summary>
        public void RunPreUninstall()
        {
            bool result = true;
            tb_UnregisterResults.Clear();
            tb_UnregisterResults.ForeColor = Color.MidnightBlue;

            // Only Yes continues. Closing the message box with its title-bar button returns Cancel
            // because the box has a Cancel button, and that closes this form instead.
            DialogResult ans = MessageBox.Show("Are you sure you want to un-install this plug?", "Sure about that?", MessageBoxButtons.YesNoCancel);
            if ((ans == DialogResult.No) || (ans == DialogResult.Cancel))
            {
                Close();
            }
            else
            {
                #region Get the right object
                try
                {
                    // Climbs device, device collection, subsystem, subsystem collection, system.
                    // Each cast throws if a parent has a different type, and the outer catch
                    // reports that as a failure to get the system object.
                    LcaAppDevices devices = (LcaAppDevices)device.Parent;
                    LcaSubsystem subsystem = (LcaSubsystem)devices.Parent;
                    LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                    LcaSystem system = (LcaSystem)subsystems.Parent;
                    LcaComponentApps appS = (LcaComponentApps)system.ComponentApps;
                #endregion

                    tb_UnregisterResults.AppendText("Trying to unregister system level plug-in...");

                    bool found;
                    try
                    {
                        found = false;
                        // Collections here are read with indices 1 through Count inclusive, as
                        // everywhere else in this form.
                        for (int i = 1; i <= appS.Count; i++)
                        {
                            LcaComponentApp systemApp = (LcaComponentApp)appS[i];
                            // Both fixed substrings must be present, and string.Contains compares
                            // ordinally and case-sensitively. An entry matching only one of them
                            // is skipped.
                            if (systemApp.Name.Contains("MELSALIO"))
                            {
                                if (systemApp.Name.Contains("iEM3275"))
                                {
                                    // Only the first system-level entry whose name contains both
                                    // "MELSALIO" and "iEM3275" is removed; the break leaves any
                                    // further matches registered.
                                    appS.Remove(systemApp.Name);
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                        {
                            tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                        }
                        else
                        {
                            tb_UnregisterResults.AppendText("Not Found." + Environment.NewLine);
                            found = false;
                        }
                    }
                    catch
                    {
                        // Any exception while searching or removing ends the whole run here,
                        // before the template stage starts.
                        tb_UnregisterResults.ForeColor = Color.Red;
                        tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                        tb_UnregisterResults.AppendText("The plug-in may not be registered." + Environment.NewLine);
                        return;
                    }

                    tb_UnregisterResults.AppendText("Trying to unregister device template commands...");

                    #region Get iEM3275 device template
                    try
                    {
                        // The template is found by a fixed program ID string. If the lookup
                        // throws, or returns null so that reading ComponentApps throws, the catch
                        // for getting the template reports it.
                        LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                        LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                        LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000401");

                        LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                        #endregion

                        #region Remove component if any exists
                        try
                        {
                            // An empty template counts as less than full success. Setting result
                            // to false keeps the text blue instead of turning it green.
                            if (templateCommands.Count == 0)
                            {
                                tb_UnregisterResults.AppendText("Not found." + Environment.NewLine);
                                result = false;
                            }
                            else
                            {
                                // Snapshot of the size before removing; looping on templateCommands.Count
                                // directly would stop partway through, since the count drops by
                                // one per Remove.
                                int count = templateCommands.Count;
                                for (int i = 1; i <= count; i++)
                                {
                                    // Always reads index 1, never i: each Remove shifts the
                                    // remaining entries down, so the loop takes the first entry
                                    // count times. The count is captured first because
                                    // templateCommands.Count shrinks as entries go.
                                    LcaComponentApp app = (LcaComponentApp)templateCommands[1];
                                    templateCommands.Remove(app.Name);
                                }
                                tb_UnregisterResults.AppendText("Done! " + Environment.NewLine);
                            }
                        }
                        catch
                        {
                            tb_UnregisterResults.ForeColor = Color.Red;
                            tb_UnregisterResults.AppendText("Failed. " + Environment.NewLine);
                            tb_UnregisterResults.AppendText("Error searching device template. ");
                            return;
                        }
                        #endregion
                    }
                    catch
                    {
                        // Reached only by failures while fetching the template or its collection.
                        // The inner try catches errors during removal and returns on its own.
                        tb_UnregisterResults.ForeColor = Color.Red;
                        tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                        tb_UnregisterResults.AppendText("Error Getting iEM3275 device template. " + Environment.NewLine);
                        return;
                    }
                }
                #region Catch any object call problems
                catch
                {
                    // The inner stages catch their own errors and return, so this branch is
                    // reached by failures while climbing to the system object or reading its
                    // component apps.
                    tb_UnregisterResults.ForeColor = Color.Red;
                    tb_UnregisterResults.AppendText("Failed!" + Environment.NewLine);
                    tb_UnregisterResults.AppendText("De-registration failed while attempting to get system object. " + Environment.NewLine);
                    return;
                }
                #endregion

                // Reached only when neither stage threw. Green marks that the template also had
                // commands to remove.
                if (result)
                {
                    tb_UnregisterResults.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Fills the command list with component-app names from the chosen scope, so that one can
        /// be picked for Unregister. The list and its text are cleared first. On a failure the list
        /// keeps whatever names were added before the item that threw.
        /// </summary>
        private void btn_populateCommand_Click(object sender, EventArgs e)
        {
            tb_UnregisterResults.Clear();
            tb_UnregisterResults.ForeColor = Color.MidnightBlue;
            comboBox_Commands.Items.Clear();
            comboBox_Commands.Text = "";
            // Scope is matched by exact text. Anything typed into the editable combo box other
            // than the two listed entries is rejected before any object is touched.
            if (comboBox_Scope.Text == "System") { tb_UnregisterResults.AppendText("Populating commands of scope 'System'." + Environment.NewLine); }
            else if (comboBox_Scope.Text == "iEM3275 Device Template") { tb_UnregisterResults.AppendText("Populating commands of scope 'AppDevice'." + Environment.NewLine); }
            else
            {
                tb_UnregisterResults.ForeColor = Color.Red;
                tb_UnregisterResults.AppendText("Command scope not recognized." + Environment.NewLine);
                return;
            }

            #region Get system object
            try
            {
                LcaAppDevices devices = (LcaAppDevices)device.Parent;
                LcaSubsystem subsystem = (LcaSubsystem)devices.Parent;
                LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                LcaSystem system = (LcaSystem)subsystems.Parent;
                LcaComponentApps componentApps = (LcaComponentApps)system.ComponentApps;
                #endregion

                // These are two separate ifs rather than else-if. The text already matched one of
                // the two values above, so exactly one body runs.
                if ("System" == comboBox_Scope.Text)
                {
                    for (int i = 1; i <= componentApps.Count; i++)
                    {
                        LcaComponentApp componentApp = (LcaComponentApp)componentApps[i];
                        comboBox_Commands.Items.Add(componentApp.Name);
                    }
                }// end of System scope if
                if ("iEM3275 Device Template" == comboBox_Scope.Text)
                {
                    #region Get iEM3275 device template
                    try
                    {
                        LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                        LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                        LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000401");

                        LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                        #endregion

                        #region Populate with Commands
                        try
                        {
                            // Count is read again on each pass. That is fine here because nothing
                            // is removed while listing.
                            for (int i = 1; i <= templateCommands.Count; i++)
                            {
                                LcaComponentApp componentApp = (LcaComponentApp)templateCommands[i];
                                comboBox_Commands.Items.Add(componentApp.Name);
                            }
                        }
                        #region catch any
                        catch
                        {
                            tb_UnregisterResults.ForeColor = Color.Red;
                            tb_UnregisterResults.AppendText("Error Searching iEM3275 Device Template Commands.");
                            return;
                        }
                        #endregion
                        #endregion
                    }
                    #region if failure
                    catch
                    {
                        tb_UnregisterResults.ForeColor = Color.Red;
                        tb_UnregisterResults.AppendText("Error Getting iEM3275 Device Template." + Environment.NewLine);
                        return;
                    }
                    #endregion
                }// end of iEM3275 Device Template scope if
            }
            #region catch failure
            catch
            {
                tb_UnregisterResults.ForeColor = Color.Red;
                tb_UnregisterResults.AppendText("Problem Accessing Command Names!" + Environment.NewLine);
            }
            #endregion
        }

        /// <summary>
        /// Removes the single command named in the command box from the chosen scope after a Yes.
        /// The name comes from the combo box text, so it may be typed instead of picked from the
        /// populated list. Each step of the parent climb is echoed, so after a failure the last
        /// "Done!" shows which lookup last succeeded.
        /// </summary>
        private void btn_unregister_Click(object sender, EventArgs e)
        {
            DialogResult ans = MessageBox.Show("Are you sure you want to un-register?", "Sure about that?", MessageBoxButtons.YesNoCancel);
            // No or Cancel leaves the form and its results untouched.
            if ((ans == DialogResult.No) || (ans == DialogResult.Cancel)) { }
            else
            {
                tb_UnregisterResults.Clear();
                tb_UnregisterResults.ForeColor = Color.MidnightBlue;
                if (comboBox_Scope.Text == "System") tb_UnregisterResults.AppendText("Searching For Command of Scope 'System'" + Environment.NewLine);
                else if (comboBox_Scope.Text == "iEM3275 Device Template") tb_UnregisterResults.AppendText("Searching For Command of Scope 'AppDevice'" + Environment.NewLine);
                else
                {
                    // Unlike the populate handler, an unrecognised scope here leaves the text in
                    // its blue colour.
                    tb_UnregisterResults.AppendText("Command Scope Not Recognized." + Environment.NewLine);
                    return;
                }// endif

                #region Get system object
                try
                {
                    tb_UnregisterResults.AppendText("Getting AppDevice Parent (AppDevices)...");
                    LcaAppDevices devices = (LcaAppDevices)device.Parent;
                    tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                    tb_UnregisterResults.AppendText("Getting AppDevices Parent (SubSystem)...");
                    LcaSubsystem subsystem = (LcaSubsystem)devices.Parent;
                    tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                    tb_UnregisterResults.AppendText("Getting SubSystem Parent (SubSystems)...");
                    LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                    tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                    tb_UnregisterResults.AppendText("Getting SubSystems Parent (System)...");
                    LcaSystem system = (LcaSystem)subsystems.Parent;
                    tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);

                    LcaComponentApps componentApps = (LcaComponentApps)system.ComponentApps;
                    #endregion
                    tb_UnregisterResults.AppendText("Attempting to de-register command...");
                    // The template scope checks that the name exists before removing it. The
                    // System scope below calls Remove directly and treats any exception from it as
                    // the command possibly not existing.
                    if (comboBox_Scope.Text == "iEM3275 Device Template")
                    {
                        #region Get iEM3275 device template
                        try
                        {
                            LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                            LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                            LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000401");

                            LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                            #endregion

                            #region Remove component if it exists
                            try
                            {
                                bool found = false;
                                // The whole collection is scanned even after a hit. The comparison
                                // is exact and case-sensitive against the box text.
                                for (int i = 1; i <= templateCommands.Count; i++)
                                {
                                    LcaComponentApp app = (LcaComponentApp)templateCommands[i];
                                    if (app.Name == comboBox_Commands.Text) { found = true; }
                                }
                                if (found)
                                {
                                    // Removal is by the same string that just matched an entry's
                                    // Name, so a name the collection listed is passed to Remove.
                                    templateCommands.Remove(comboBox_Commands.Text);
                                    tb_UnregisterResults.ForeColor = Color.Green;
                                    tb_UnregisterResults.AppendText("Command successfully removed!" + Environment.NewLine);
                                }
                                else
                                {
                                    tb_UnregisterResults.ForeColor = Color.Red;
                                    tb_UnregisterResults.AppendText("Could not locate command for iEM3275 device template." + Environment.NewLine);
                                    tb_UnregisterResults.AppendText("The plug-in command may not exist in the selected scope." + Environment.NewLine);
                                    return;
                                }
                            }
                            #region Catch any problem searching for/removing
                            catch
                            {
                                tb_UnregisterResults.ForeColor = Color.Red;
                                tb_UnregisterResults.AppendText("Error searching iEM3275 device templates."); 
                                return;
                            }
                            #endregion
                            #endregion
                        }
                        #region if failure
                        catch
                        {
                            tb_UnregisterResults.ForeColor = Color.Red;
                            tb_UnregisterResults.AppendText("Error getting iEM3275 device template." + Environment.NewLine);
                            return;
                        }
                        #endregion
                    }// end of iEM3275 Device Template scope if

                    // Also reached after the template branch succeeds. The scope text cannot hold
                    // both values, so at most one removal runs per click.
                    if (comboBox_Scope.Text == "System")
                    {
                        #region Remove component
                        try
                        {
                            // There is no existence check here. An empty or mistyped name goes
                            // straight to Remove, and any exception is reported as the command
                            // possibly not existing in the scope.
                            componentApps.Remove(comboBox_Commands.Text);
                            tb_UnregisterResults.ForeColor = Color.Green;
                            tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                        }
                        #region Catch any problem searching for/removing
                        catch
                        {
                            tb_UnregisterResults.ForeColor = Color.Red;
                            tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                            tb_UnregisterResults.AppendText("The plug-in command may not exist in the selected scope." + Environment.NewLine);
                            return;
                        }
                        #endregion
                        #endregion
                    }// end of System scope if
                }
                #region if failure
                catch
                {
                    // Reports failures in the climb to the system object or in reading its
                    // component apps. Errors during removal are caught and returned earlier.
                    tb_UnregisterResults.ForeColor = Color.Red;
                    tb_UnregisterResults.AppendText("Failed!" + Environment.NewLine);
                    tb_UnregisterResults.AppendText("De-registration failed while attempting to get system object. " + Environment.NewLine);
                }
                #endregion
            }
        }
        #region InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Controls added to Controls are
            // disposed by the base Form as it disposes its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the default layout from top to bottom. It holds the scope picker with its two
        /// fixed entries, the Populate button under it, the command picker and Unregister. Below
        /// them are a multiline results box with a vertical scroll bar and the Exit button. It
        /// wires the three button handlers. ViewPreUninstall later hides or moves several of these
        /// controls, so changes to positions here can affect that view too.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_scope = new System.Windows.Forms.Label();
            this.label_command = new System.Windows.Forms.Label();
            this.comboBox_Scope = new System.Windows.Forms.ComboBox();
            this.comboBox_Commands = new System.Windows.Forms.ComboBox();
            this.btn_populateCommand = new System.Windows.Forms.Button();
            this.btn_unregister = new System.Windows.Forms.Button();
            this.tb_UnregisterResults = new System.Windows.Forms.TextBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label_scope.AutoSize = true;
            this.label_scope.Location = new System.Drawing.Point(6, 9);
            this.label_scope.Name = "label_scope";
            this.label_scope.Size = new System.Drawing.Size(41, 13);
            this.label_scope.TabIndex = 0;
            this.label_scope.Text = "Scope:";
            this.label_command.AutoSize = true;
            this.label_command.Location = new System.Drawing.Point(6, 66);
            this.label_command.Name = "label_command";
            this.label_command.Size = new System.Drawing.Size(91, 13);
            this.label_command.TabIndex = 1;
            this.label_command.Text = "Command/Plugin:";
            this.comboBox_Scope.FormattingEnabled = true;
            this.comboBox_Scope.Items.AddRange(new object[] {
            "System",
            "iEM3275 Device Template"});
            this.comboBox_Scope.Location = new System.Drawing.Point(103, 6);
            this.comboBox_Scope.Name = "comboBox_Scope";
            this.comboBox_Scope.Size = new System.Drawing.Size(201, 21);
            this.comboBox_Scope.TabIndex = 2;
            this.comboBox_Commands.FormattingEnabled = true;
            this.comboBox_Commands.Location = new System.Drawing.Point(103, 63);
            this.comboBox_Commands.Name = "comboBox_Commands";
            this.comboBox_Commands.Size = new System.Drawing.Size(201, 21);
            this.comboBox_Commands.TabIndex = 3;
            this.btn_populateCommand.Location = new System.Drawing.Point(103, 33);
            this.btn_populateCommand.Name = "btn_populateCommand";
            this.btn_populateCommand.Size = new System.Drawing.Size(131, 23);
            this.btn_populateCommand.TabIndex = 4;
            this.btn_populateCommand.Text = "Populate From Scope";
            this.btn_populateCommand.UseVisualStyleBackColor = true;
            this.btn_populateCommand.Click += new System.EventHandler(this.btn_populateCommand_Click);
            this.btn_unregister.Location = new System.Drawing.Point(77, 104);
            this.btn_unregister.Name = "btn_unregister";
            this.btn_unregister.Size = new System.Drawing.Size(145, 23);
            this.btn_unregister.TabIndex = 5;
            this.btn_unregister.Text = "Unregister";
            this.btn_unregister.UseVisualStyleBackColor = true;
            this.btn_unregister.Click += new System.EventHandler(this.btn_unregister_Click);
            this.tb_UnregisterResults.Location = new System.Drawing.Point(9, 143);
            this.tb_UnregisterResults.Multiline = true;
            this.tb_UnregisterResults.Name = "tb_UnregisterResults";
            this.tb_UnregisterResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_UnregisterResults.Size = new System.Drawing.Size(295, 164);
            this.tb_UnregisterResults.TabIndex = 6;
            this.btn_exit.Location = new System.Drawing.Point(229, 313);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(75, 23);
            this.btn_exit.TabIndex = 7;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 341);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.tb_UnregisterResults);
            this.Controls.Add(this.btn_unregister);
            this.Controls.Add(this.btn_populateCommand);
            this.Controls.Add(this.comboBox_Commands);
            this.Controls.Add(this.comboBox_Scope);
            this.Controls.Add(this.label_command);
            this.Controls.Add(this.label_scope);
            this.Name = "UnregisterForm";
            this.Text = "UnregisterForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
#endregion
