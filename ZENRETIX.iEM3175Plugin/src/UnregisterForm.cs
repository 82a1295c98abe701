/*
 * A Windows Forms dialog that removes plug-in command registrations from an LNS network database.
 * It reaches the database by walking up the Parent chain from the device object to the system. In
 * interactive use the user picks a scope, fills the command list from that scope, then removes the
 * chosen or typed command. In pre-uninstall use, ViewPreUninstall hides the picker controls and
 * RunPreUninstall removes one matching system command and then every command on a template found
 * by a fixed program ID. The public device field must be set before any handler or RunPreUninstall
 * runs, and every outcome is reported as text and color in the results box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    public class UnregisterForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_scope;
        private Label label_command;
        private ComboBox comboBox_Scope;
        private ComboBox comboBox_Commands;
        private Button btn_populateCommand;
        private Button btn_unregister;
        private TextBox tb_UnregisterResults;
        private Button btn_exit;

        /// <summary>
        /// Starting point for every database lookup: its Parent chain is cast in turn to
        /// LcaAppDevices, LcaSubsystem, LcaSubsystems and LcaSystem. If it is null or the chain has
        /// other types, the access or cast throws and the outermost catch of the calling method
        /// reports the failure.
        /// </summary>
        public LcaAppDevice device;
        public PluginObjectBase Plugin;
        public UnregisterForm()
        {
            InitializeComponent();
            // Manual placement is needed so the Location computed on the next line is used instead
            // of the default start position.
            this.StartPosition = FormStartPosition.Manual;
            // Centers the form in the working area of its screen with integer division. For
            // example, a working area at X 0 that is 1920 wide and a form 329 wide give X = (1920
            // - 329) / 2 = 795; Y is found the same way from the heights.
            this.Location = new Point(Screen.FromControl(this).WorkingArea.X + (Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, Screen.FromControl(this).WorkingArea.Y + (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The scope list gets exactly two entries, and the handlers compare against that literal
        /// text. The command list starts empty and is editable, so a name can also be typed into
        /// it. Click handlers for the three buttons are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_scope = new Label();
            this.label_command = new Label();
            this.comboBox_Scope = new ComboBox();
            this.comboBox_Commands = new ComboBox();
            this.btn_populateCommand = new Button();
            this.btn_unregister = new Button();
            this.tb_UnregisterResults = new TextBox();
            this.btn_exit = new Button();
            this.SuspendLayout();
            // 
            // label_scope
            // 
            this.label_scope.AutoSize = true;
            this.label_scope.Location = new Point(6, 9);
            this.label_scope.Name = "label_scope";
            this.label_scope.Size = new Size(41, 13);
            this.label_scope.TabIndex = 0;
            this.label_scope.Text = "Scope:";
            // 
            // label_command
            // 
            this.label_command.AutoSize = true;
            this.label_command.Location = new Point(6, 66);
            this.label_command.Name = "label_command";
            this.label_command.Size = new Size(91, 13);
            this.label_command.TabIndex = 1;
            this.label_command.Text = "Command/Plugin:";
            // 
            // comboBox_Scope
            // 
            this.comboBox_Scope.FormattingEnabled = true;
            this.comboBox_Scope.Items.AddRange(new object[] {
            "System",
            "iEM3175 Device Template"});
            this.comboBox_Scope.Location = new Point(103, 6);
            this.comboBox_Scope.Name = "comboBox_Scope";
            this.comboBox_Scope.Size = new Size(201, 21);
            this.comboBox_Scope.TabIndex = 2;
            // 
            // comboBox_Commands
            // 
            this.comboBox_Commands.FormattingEnabled = true;
            this.comboBox_Commands.Location = new Point(103, 63);
            this.comboBox_Commands.Name = "comboBox_Commands";
            this.comboBox_Commands.Size = new Size(201, 21);
            this.comboBox_Commands.TabIndex = 3;
            // 
            // btn_populateCommand
            // 
            this.btn_populateCommand.Location = new Point(103, 33);
            this.btn_populateCommand.Name = "btn_populateCommand";
            this.btn_populateCommand.Size = new Size(131, 23);
            this.btn_populateCommand.TabIndex = 4;
            this.btn_populateCommand.Text = "Populate From Scope";
            this.btn_populateCommand.UseVisualStyleBackColor = true;
            this.btn_populateCommand.Click += new EventHandler(this.btn_populateCommand_Click);
            // 
            // btn_unregister
            // 
            this.btn_unregister.Location = new Point(77, 104);
            this.btn_unregister.Name = "btn_unregister";
            this.btn_unregister.Size = new Size(145, 23);
            this.btn_unregister.TabIndex = 5;
            this.btn_unregister.Text = "Unregister";
            this.btn_unregister.UseVisualStyleBackColor = true;
            this.btn_unregister.Click += new EventHandler(this.btn_unregister_Click);
            // 
            // tb_UnregisterResults
            // 
            this.tb_UnregisterResults.Location = new Point(9, 143);
            this.tb_UnregisterResults.Multiline = true;
            this.tb_UnregisterResults.Name = "tb_UnregisterResults";
            this.tb_UnregisterResults.ScrollBars = ScrollBars.Vertical;
            this.tb_UnregisterResults.Size = new Size(295, 164);
            this.tb_UnregisterResults.TabIndex = 6;
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new Point(229, 313);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(75, 23);
            this.btn_exit.TabIndex = 7;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // UnregisterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(313, 341);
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

        /*********************************************************
         * Section For Pre-Uninstall Table Display               *
         *********************************************************/
        public void ViewPreUninstall()
        {
            // Turns the dialog into a plain report window by hiding every selection control,
            // leaving only the results box and the exit button, which is relabeled OK. Call it
            // before RunPreUninstall so that method's output lands in the enlarged box.
            this.label_scope.Visible = false;
            this.label_command.Visible = false;
            this.comboBox_Scope.Visible = false;
            this.comboBox_Commands.Visible = false;
            this.btn_unregister.Visible = false;
            this.btn_populateCommand.Visible = false;
            this.btn_exit.Text = "OK";
            // The new size must be set before re-centering, because the centering formula reads
            // the current Width and Height; a 470-wide form in a 1920-wide area lands at X 725.
            this.Width = 470;
            this.Height = 260;
            this.tb_UnregisterResults.Width = 430;
            this.tb_UnregisterResults.Height = 170;
            this.tb_UnregisterResults.Location = new Point(20, 22);
            this.btn_exit.Location = new Point(189, 197);
            this.Location = new Point(Screen.FromControl(this).WorkingArea.X + (Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, Screen.FromControl(this).WorkingArea.Y + (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // In pre-uninstall mode this is the OK button, so it closes the report window.
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation, then removes the matching system-level command and then all
        /// commands on the device template. Any failure writes a red message and returns at once,
        /// so later steps are skipped and the green success color is never applied.
        /// </summary>
        public void RunPreUninstall()
        {
            bool exitSuccess = true;
            this.tb_UnregisterResults.Clear();
            this.tb_UnregisterResults.ForeColor = Color.MidnightBlue;
            // Only Yes continues; No or Cancel closes the whole form without touching the
            // database.
            DialogResult dr = MessageBox.Show("Are you sure you want to un-install this plug?",
                               "Sure about that?", MessageBoxButtons.YesNoCancel);

            if (dr == DialogResult.No || dr == DialogResult.Cancel)
            {
                this.Close();
                return;
            }
            try
            {
                // Any wrong type or missing parent in this walk throws, and the outermost catch
                // reports that the system object could not be reached.
                LcaAppDevices appDevices = (LcaAppDevices)device.Parent;
                LcaSubsystem subsystem = (LcaSubsystem)appDevices.Parent;
                LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                LcaSystem system = (LcaSystem)subsystems.Parent;
                LcaComponentApps SystemCommands = (LcaComponentApps)system.ComponentApps;
                //try to remove the system level command 
                this.tb_UnregisterResults.AppendText("Trying to unregister system level plug-in...");
                try
                {
                    // Tracks only whether a removal happened, to choose between the Done and Not
                    // Found messages. Not finding the command is not a failure: exitSuccess stays
                    // true and the template step still runs.
                    bool SysCmdClear = false;
                    int numSysCommands = SystemCommands.Count;
                    // The LCA collections are 1-based, so the loop runs from 1 to Count inclusive.
                    // Only the first system command whose name contains both "MELSALIO" and
                    // "iEM3175" is removed, and the break stops the search there.
                    for (int i = 1; i <= numSysCommands; i++)
                    {
                        LcaComponentApp cmd = (LcaComponentApp)SystemCommands[i];
                        if (cmd.Name.Contains("MELSALIO") && cmd.Name.Contains("iEM3175"))
                        {
                            SystemCommands.Remove(cmd.Name);
                            SysCmdClear = true;
                            break;
                        }
                    }
                    if (SysCmdClear) this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                    else
                    {
                        this.tb_UnregisterResults.AppendText("Not Found." + Environment.NewLine);
                        SysCmdClear = false;
                    }
                }
                catch
                {
                    // Any exception from reading or removing a system command stops the whole run
                    // here, before the template commands are attempted.
                    this.tb_UnregisterResults.ForeColor = Color.Red;
                    this.tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                    this.tb_UnregisterResults.AppendText("The plug-in may not be registered." + Environment.NewLine);
                    return;
                }
                //end of attempt to unregister system level command

                this.tb_UnregisterResults.AppendText("Trying to unregister device template commands...");
                try
                {
                    // Looks up the template by a fixed program ID. An exception while getting the
                    // template or its command collection goes to the catch below that reports a
                    // template error.
                    LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                    LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                    LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000400");
                    LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                    try
                    {
                        // An empty template collection still finishes normally, but exitSuccess
                        // becomes false, so the text stays blue instead of turning green.
                        if (templateCommands.Count == 0)
                        {
                            this.tb_UnregisterResults.AppendText("Not found." + Environment.NewLine);
                            exitSuccess = false;
                        }
                        else
                        {
                            // The count is read once before any removal so the loop runs the
                            // original number of times; three commands mean three removals of
                            // index 1.
                            int numTemplateCommands = templateCommands.Count;
                            for (int i = 1; i <= numTemplateCommands; i++)
                            {
                                // Always reads index 1, never i: each Remove shifts the rest down,
                                // so taking the first item numTemplateCommands times empties the collection.
                                // Indexing by i here would skip every other command and run past
                                // the end halfway through.
                                LcaComponentApp co = (LcaComponentApp)templateCommands[1];
                                templateCommands.Remove(co.Name);
                            }
                            this.tb_UnregisterResults.AppendText("Done! " + Environment.NewLine);
                        }
                    }
                    catch
                    {
                        // A failure partway through the removals leaves the commands already
                        // removed deleted; only the text color and message report the error.
                        this.tb_UnregisterResults.ForeColor = Color.Red;
                        this.tb_UnregisterResults.AppendText("Failed. " + Environment.NewLine);
                        this.tb_UnregisterResults.AppendText("Error searching device template. ");
                        return;
                    }
                }
                catch
                {
                    this.tb_UnregisterResults.ForeColor = Color.Red;
                    this.tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                    this.tb_UnregisterResults.AppendText("Error Getting iEM3175 device template. " + Environment.NewLine);
                    return;
                }
            }
            catch
            {
                this.tb_UnregisterResults.ForeColor = Color.Red;
                this.tb_UnregisterResults.AppendText("Failed!" + Environment.NewLine);
                this.tb_UnregisterResults.AppendText("De-registration failed while attempting to get system object. " + Environment.NewLine);
                return;
            }
            // Green is reached only when no step returned early and the template had at least one
            // command to remove.
            if (exitSuccess) this.tb_UnregisterResults.ForeColor = Color.Green;
        }

        /// <summary>
        /// Clears the results and the command list, then fills the list from the selected scope.
        /// Scope text that does not exactly match one of the two entries is rejected before the
        /// database is touched.
        /// </summary>
        private void btn_populateCommand_Click(object sender, EventArgs e)
        {
            this.tb_UnregisterResults.Clear();
            this.tb_UnregisterResults.ForeColor = Color.MidnightBlue;
            this.comboBox_Commands.Items.Clear();
            this.comboBox_Commands.Text = "";
            
            if (this.comboBox_Scope.Text == "System")
                this.tb_UnregisterResults.AppendText("Populating commands of scope 'System'." + Environment.NewLine);
            else if (this.comboBox_Scope.Text == "iEM3175 Device Template")
                this.tb_UnregisterResults.AppendText("Populating commands of scope 'AppDevice'." + Environment.NewLine);
            else
            {
                this.tb_UnregisterResults.ForeColor = Color.Red;
                this.tb_UnregisterResults.AppendText("Command scope not recognized." + Environment.NewLine);
                return;
            }
            try
            {
                // The system command collection is read for both scopes, so failing to reach it
                // aborts a template-scope listing too.
                LcaAppDevices appDevices = (LcaAppDevices)device.Parent;
                LcaSubsystem subsystem = (LcaSubsystem)appDevices.Parent;
                LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                LcaSystem system = (LcaSystem)subsystems.Parent;
                LcaComponentApps SystemCommands = (LcaComponentApps)system.ComponentApps;
                if ("System" == this.comboBox_Scope.Text)
                {
                    int numSysCommands = SystemCommands.Count;
                    // Read-only pass, so indexing by i is correct here; nothing shifts during the
                    // loop.
                    for (int i = 1; i <= numSysCommands; i++)
                    {
                        LcaComponentApp cmd = (LcaComponentApp)SystemCommands[i];
                        this.comboBox_Commands.Items.Add(cmd.Name);
                    }
                }
                // These two checks exclude each other because the scope text was already limited
                // to the two known values above.
                if ("iEM3175 Device Template" == this.comboBox_Scope.Text)
                {
                    try
                    {
                        LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                        LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                        LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000400");
                        LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                        try
                        {
                            int numTemplateCommands = templateCommands.Count;
                            for (int i = 1; i <= numTemplateCommands; i++)
                            {
                                LcaComponentApp co = (LcaComponentApp)templateCommands[i];
                                this.comboBox_Commands.Items.Add(co.Name);
                            }
                        }
                        catch
                        {
                            this.tb_UnregisterResults.ForeColor = Color.Red;
                            this.tb_UnregisterResults.AppendText("Error Searching iEM3175 Device Template Commands.");
                            return;
                        }
                    }
                    catch
                    {
                        this.tb_UnregisterResults.ForeColor = Color.Red;
                        this.tb_UnregisterResults.AppendText("Error Getting iEM3175 Device Template." + Environment.NewLine);
                        return;
                    }
                }
            }
            catch
            {
                this.tb_UnregisterResults.ForeColor = Color.Red;
                this.tb_UnregisterResults.AppendText("Problem Accessing Command Names!" + Environment.NewLine);
            }
        }

        /// <summary>
        /// Confirms before clearing the results box, so declining leaves the previous output
        /// visible.
        /// </summary>
        private void btn_unregister_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure you want to un-register?",
                                    "Sure about that?", MessageBoxButtons.YesNoCancel);
            if (dr == DialogResult.No || dr == DialogResult.Cancel)
                return;
            this.tb_UnregisterResults.Clear();
            this.tb_UnregisterResults.ForeColor = Color.MidnightBlue;
            if (this.comboBox_Scope.Text == "System")
                this.tb_UnregisterResults.AppendText("Searching For Command of Scope 'System'" + Environment.NewLine);
            else if (this.comboBox_Scope.Text == "iEM3175 Device Template")
                this.tb_UnregisterResults.AppendText("Searching For Command of Scope 'AppDevice'" + Environment.NewLine);
            else
            {
                // This message keeps the default blue color, unlike the red used for errors
                // elsewhere.
                this.tb_UnregisterResults.AppendText("Command Scope Not Recognized." + Environment.NewLine);
                return;
            }
            try
            {
                // Each parent lookup is logged as a separate step, so a trailing line without
                // "Done!" shows which lookup threw.
                this.tb_UnregisterResults.AppendText("Getting AppDevice Parent (AppDevices)...");
                LcaAppDevices appDevices = (LcaAppDevices)device.Parent;
                this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                this.tb_UnregisterResults.AppendText("Getting AppDevices Parent (SubSystem)...");
                LcaSubsystem subsystem = (LcaSubsystem)appDevices.Parent;
                this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                this.tb_UnregisterResults.AppendText("Getting SubSystem Parent (SubSystems)...");
                LcaSubsystems subsystems = (LcaSubsystems)subsystem.Parent;
                this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                this.tb_UnregisterResults.AppendText("Getting SubSystems Parent (System)...");
                LcaSystem system = (LcaSystem)subsystems.Parent;
                this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                LcaComponentApps SystemCommands = (LcaComponentApps)system.ComponentApps;
                this.tb_UnregisterResults.AppendText("Attempting to de-register command...");
                if ("iEM3175 Device Template" == this.comboBox_Scope.Text)
                {
                    try
                    {
                        LcaTemplateLibrary templateLibrary = (LcaTemplateLibrary)system.TemplateLibrary;
                        LcaDeviceTemplates deviceTemplates = (LcaDeviceTemplates)templateLibrary.DeviceTemplates;
                        LcaDeviceTemplate deviceTemplate = (LcaDeviceTemplate)deviceTemplates.ItemByProgramId("8000141500000400");
                        LcaComponentApps templateCommands = (LcaComponentApps)deviceTemplate.ComponentApps;
                        try
                        {
                            // Compares each template command name with the list text using exact,
                            // case-sensitive string equality. Remove is called only after a match
                            // is confirmed, so a missing name gets a specific message instead of
                            // an exception. The loop does not stop at the first match.
                            bool  bExists = false;
                            {
                                int numTemplateCommands = templateCommands.Count;
                                for (int i = 1; i <= numTemplateCommands; i++)
                                {
                                    LcaComponentApp co = (LcaComponentApp)templateCommands[i];
                                    if (co.Name == this.comboBox_Commands.Text)
                                        bExists = true;
                                }
                            }
                            if (bExists)
                            {
                                templateCommands.Remove(this.comboBox_Commands.Text);
                                this.tb_UnregisterResults.ForeColor = Color.Green;
                                this.tb_UnregisterResults.AppendText("Command successfully removed!" + Environment.NewLine);
                            }
                            else
                            {
                                this.tb_UnregisterResults.ForeColor = Color.Red;
                                this.tb_UnregisterResults.AppendText("Could not locate command for iEM3175 device template." + Environment.NewLine);
                                this.tb_UnregisterResults.AppendText("The plug-in command may not exist in the selected scope." + Environment.NewLine);
                                return;
                            }
                        }
                        catch
                        {
                            this.tb_UnregisterResults.ForeColor = Color.Red;
                            this.tb_UnregisterResults.AppendText("Error searching iEM3175 device templates.");
                            return;
                        }
                    }
                    catch
                    {
                        this.tb_UnregisterResults.ForeColor = Color.Red;
                        this.tb_UnregisterResults.AppendText("Error getting iEM3175 device template." + Environment.NewLine);
                        return;
                    }
                }

                // System scope removes by name without checking first; any exception from Remove
                // is reported as the command possibly not existing in that scope.
                if (this.comboBox_Scope.Text == "System")
                {
                    try
                    {
                        SystemCommands.Remove(this.comboBox_Commands.Text);
                        this.tb_UnregisterResults.ForeColor = Color.Green;
                        this.tb_UnregisterResults.AppendText("Done!" + Environment.NewLine);
                    }
                    catch
                    {
                        this.tb_UnregisterResults.ForeColor = Color.Red;
                        this.tb_UnregisterResults.AppendText("Failed." + Environment.NewLine);
                        this.tb_UnregisterResults.AppendText("The plug-in command may not exist in the selected scope." + Environment.NewLine);
                        return;
                    }
                }
            }
            catch
            {
                // Catches failures in the parent walk and the ComponentApps access; errors inside
                // each scope branch are handled by their own catch blocks.
                this.tb_UnregisterResults.ForeColor = Color.Red;
                this.tb_UnregisterResults.AppendText("Failed!" + Environment.NewLine);
                this.tb_UnregisterResults.AppendText("De-registration failed while attempting to get system object. " + Environment.NewLine);
            }
        }
    }
}
