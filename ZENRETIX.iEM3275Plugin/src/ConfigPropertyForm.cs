/*
 * Provides a Windows Forms dialog for editing a device's propagation settings over LNS.
 * PreLoadPropagation reads seven configuration network variables from the device in `device`,
 * keeps each as a baseline field and shows it in a NumericUpDown. Six of the values are shown
 * multiplied by ten, and the max-sent-per-second value is shown unscaled. When Apply is confirmed,
 * SetPropagationValues writes back only the fields whose control differs from its baseline.
 * PreLoadPropagation then runs again to refresh both the baselines and the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using System.Threading;

namespace ZENRETIX
{
    public class ConfigPropertyForm : Form
    {
        private GroupBox groupBox1;
        private Label lbnciAllFreqUnit;
        private Label lbnciAllFreq;
        private Label lbnciAllPowerFactorUnit;
        private Label lbnciAllPowerFactor;
        private Label lbnciAllCurrentUnit;
        private Label lbnciAllCurrent;
        private Label lbnciAllVoltageUnit;
        private Label lbnciAllVoltage;
        private Label lbnciAllPowerUnit;
        private Label lbnciAllPower;
        private Label lbnciAllEnergyUnit;
        private Label lbnciAllEnergy;
        private GroupBox groupBox2;
        private Label lbnciMaxNvSntPerSecUnit;
        private Label lbnciMaxNvSntPerSec;
        private Button btnExit;
        private Button btnApplySettings;
        private NumericUpDown numnciAllFreq;
        private NumericUpDown numnciAllCurrent;
        private NumericUpDown numnciAllPower;
        private NumericUpDown numnciAllPowerFactor;
        private NumericUpDown numnciAllVoltage;
        private NumericUpDown numnciAllEnergy;
        private NumericUpDown numnciMaxNvSntPerSec;

        /// <summary>
        /// Must be assigned before PreLoadPropagation or Apply runs, because both dereference it to
        /// reach the device's network variables.
        /// </summary>
        public LcaAppDevice device;
        public PluginObjectBase Plugin;

        /// <summary>
        /// Baselines from the last PreLoadPropagation, in the same units the controls show: tenths
        /// for the first six and plain counts for iMaxNvSntPerSec. SetPropagationValues compares
        /// against these to decide which variables to write.
        /// </summary>
        private int iAllEnergy;
        private int iAllPower;
        private int iAllVoltage;
        private int iAllCurrent;
        private int iAllPowerFactor;
        private int iAllFrequency;
        private int iMaxNvSntPerSec;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbnciAllEnergy = new System.Windows.Forms.Label();
            this.lbnciAllEnergyUnit = new System.Windows.Forms.Label();
            this.lbnciAllPowerUnit = new System.Windows.Forms.Label();
            this.lbnciAllPower = new System.Windows.Forms.Label();
            this.lbnciAllCurrentUnit = new System.Windows.Forms.Label();
            this.lbnciAllCurrent = new System.Windows.Forms.Label();
            this.lbnciAllVoltageUnit = new System.Windows.Forms.Label();
            this.lbnciAllVoltage = new System.Windows.Forms.Label();
            this.lbnciAllFreqUnit = new System.Windows.Forms.Label();
            this.lbnciAllFreq = new System.Windows.Forms.Label();
            this.lbnciAllPowerFactorUnit = new System.Windows.Forms.Label();
            this.lbnciAllPowerFactor = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbnciMaxNvSntPerSecUnit = new System.Windows.Forms.Label();
            this.lbnciMaxNvSntPerSec = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnApplySettings = new System.Windows.Forms.Button();
            this.numnciAllEnergy = new System.Windows.Forms.NumericUpDown();
            this.numnciAllVoltage = new System.Windows.Forms.NumericUpDown();
            this.numnciAllPowerFactor = new System.Windows.Forms.NumericUpDown();
            this.numnciAllPower = new System.Windows.Forms.NumericUpDown();
            this.numnciAllCurrent = new System.Windows.Forms.NumericUpDown();
            this.numnciAllFreq = new System.Windows.Forms.NumericUpDown();
            this.numnciMaxNvSntPerSec = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllPowerFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciMaxNvSntPerSec)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.numnciAllFreq);
            this.groupBox1.Controls.Add(this.numnciAllCurrent);
            this.groupBox1.Controls.Add(this.numnciAllPower);
            this.groupBox1.Controls.Add(this.numnciAllPowerFactor);
            this.groupBox1.Controls.Add(this.numnciAllVoltage);
            this.groupBox1.Controls.Add(this.numnciAllEnergy);
            this.groupBox1.Controls.Add(this.lbnciAllFreqUnit);
            this.groupBox1.Controls.Add(this.lbnciAllFreq);
            this.groupBox1.Controls.Add(this.lbnciAllPowerFactorUnit);
            this.groupBox1.Controls.Add(this.lbnciAllPowerFactor);
            this.groupBox1.Controls.Add(this.lbnciAllCurrentUnit);
            this.groupBox1.Controls.Add(this.lbnciAllCurrent);
            this.groupBox1.Controls.Add(this.lbnciAllVoltageUnit);
            this.groupBox1.Controls.Add(this.lbnciAllVoltage);
            this.groupBox1.Controls.Add(this.lbnciAllPowerUnit);
            this.groupBox1.Controls.Add(this.lbnciAllPower);
            this.groupBox1.Controls.Add(this.lbnciAllEnergyUnit);
            this.groupBox1.Controls.Add(this.lbnciAllEnergy);
            this.groupBox1.Location = new System.Drawing.Point(2, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Throttle Configuration Properties";
            // 
            // lbnciAllEnergy
            // 
            this.lbnciAllEnergy.AutoSize = true;
            this.lbnciAllEnergy.Location = new System.Drawing.Point(6, 23);
            this.lbnciAllEnergy.Name = "lbnciAllEnergy";
            this.lbnciAllEnergy.Size = new System.Drawing.Size(68, 13);
            this.lbnciAllEnergy.TabIndex = 0;
            this.lbnciAllEnergy.Text = "nciAllEnergy:";
            // 
            // lbnciAllEnergyUnit
            // 
            this.lbnciAllEnergyUnit.AutoSize = true;
            this.lbnciAllEnergyUnit.Location = new System.Drawing.Point(163, 23);
            this.lbnciAllEnergyUnit.Name = "lbnciAllEnergyUnit";
            this.lbnciAllEnergyUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllEnergyUnit.TabIndex = 2;
            this.lbnciAllEnergyUnit.Text = "Seconds";
            // 
            // lbnciAllPowerUnit
            // 
            this.lbnciAllPowerUnit.AutoSize = true;
            this.lbnciAllPowerUnit.Location = new System.Drawing.Point(355, 23);
            this.lbnciAllPowerUnit.Name = "lbnciAllPowerUnit";
            this.lbnciAllPowerUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllPowerUnit.TabIndex = 5;
            this.lbnciAllPowerUnit.Text = "Seconds";
            // 
            // lbnciAllPower
            // 
            this.lbnciAllPower.AutoSize = true;
            this.lbnciAllPower.Location = new System.Drawing.Point(221, 24);
            this.lbnciAllPower.Name = "lbnciAllPower";
            this.lbnciAllPower.Size = new System.Drawing.Size(65, 13);
            this.lbnciAllPower.TabIndex = 3;
            this.lbnciAllPower.Text = "nciAllPower:";
            // 
            // lbnciAllCurrentUnit
            // 
            this.lbnciAllCurrentUnit.AutoSize = true;
            this.lbnciAllCurrentUnit.Location = new System.Drawing.Point(355, 49);
            this.lbnciAllCurrentUnit.Name = "lbnciAllCurrentUnit";
            this.lbnciAllCurrentUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllCurrentUnit.TabIndex = 11;
            this.lbnciAllCurrentUnit.Text = "Seconds";
            // 
            // lbnciAllCurrent
            // 
            this.lbnciAllCurrent.AutoSize = true;
            this.lbnciAllCurrent.Location = new System.Drawing.Point(220, 49);
            this.lbnciAllCurrent.Name = "lbnciAllCurrent";
            this.lbnciAllCurrent.Size = new System.Drawing.Size(69, 13);
            this.lbnciAllCurrent.TabIndex = 9;
            this.lbnciAllCurrent.Text = "nciAllCurrent:";
            // 
            // lbnciAllVoltageUnit
            // 
            this.lbnciAllVoltageUnit.AutoSize = true;
            this.lbnciAllVoltageUnit.Location = new System.Drawing.Point(162, 49);
            this.lbnciAllVoltageUnit.Name = "lbnciAllVoltageUnit";
            this.lbnciAllVoltageUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllVoltageUnit.TabIndex = 8;
            this.lbnciAllVoltageUnit.Text = "Seconds";
            // 
            // lbnciAllVoltage
            // 
            this.lbnciAllVoltage.AutoSize = true;
            this.lbnciAllVoltage.Location = new System.Drawing.Point(6, 49);
            this.lbnciAllVoltage.Name = "lbnciAllVoltage";
            this.lbnciAllVoltage.Size = new System.Drawing.Size(71, 13);
            this.lbnciAllVoltage.TabIndex = 6;
            this.lbnciAllVoltage.Text = "nciAllVoltage:";
            // 
            // lbnciAllFreqUnit
            // 
            this.lbnciAllFreqUnit.AutoSize = true;
            this.lbnciAllFreqUnit.Location = new System.Drawing.Point(355, 76);
            this.lbnciAllFreqUnit.Name = "lbnciAllFreqUnit";
            this.lbnciAllFreqUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllFreqUnit.TabIndex = 17;
            this.lbnciAllFreqUnit.Text = "Seconds";
            // 
            // lbnciAllFreq
            // 
            this.lbnciAllFreq.AutoSize = true;
            this.lbnciAllFreq.Location = new System.Drawing.Point(220, 76);
            this.lbnciAllFreq.Name = "lbnciAllFreq";
            this.lbnciAllFreq.Size = new System.Drawing.Size(56, 13);
            this.lbnciAllFreq.TabIndex = 15;
            this.lbnciAllFreq.Text = "nciAllFreq:";
            // 
            // lbnciAllPowerFactorUnit
            // 
            this.lbnciAllPowerFactorUnit.AutoSize = true;
            this.lbnciAllPowerFactorUnit.Location = new System.Drawing.Point(163, 76);
            this.lbnciAllPowerFactorUnit.Name = "lbnciAllPowerFactorUnit";
            this.lbnciAllPowerFactorUnit.Size = new System.Drawing.Size(49, 13);
            this.lbnciAllPowerFactorUnit.TabIndex = 14;
            this.lbnciAllPowerFactorUnit.Text = "Seconds";
            // 
            // lbnciAllPowerFactor
            // 
            this.lbnciAllPowerFactor.AutoSize = true;
            this.lbnciAllPowerFactor.Location = new System.Drawing.Point(6, 76);
            this.lbnciAllPowerFactor.Name = "lbnciAllPowerFactor";
            this.lbnciAllPowerFactor.Size = new System.Drawing.Size(95, 13);
            this.lbnciAllPowerFactor.TabIndex = 12;
            this.lbnciAllPowerFactor.Text = "nciAllPowerFactor:";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.numnciMaxNvSntPerSec);
            this.groupBox2.Controls.Add(this.lbnciMaxNvSntPerSecUnit);
            this.groupBox2.Controls.Add(this.lbnciMaxNvSntPerSec);
            this.groupBox2.Location = new System.Drawing.Point(2, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(404, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Other Configuration Properties";
            // 
            // lbnciMaxNvSntPerSecUnit
            // 
            this.lbnciMaxNvSntPerSecUnit.AutoSize = true;
            this.lbnciMaxNvSntPerSecUnit.Location = new System.Drawing.Point(185, 23);
            this.lbnciMaxNvSntPerSecUnit.Name = "lbnciMaxNvSntPerSecUnit";
            this.lbnciMaxNvSntPerSecUnit.Size = new System.Drawing.Size(130, 13);
            this.lbnciMaxNvSntPerSecUnit.TabIndex = 17;
            this.lbnciMaxNvSntPerSecUnit.Text = "max propagations/second";
            // 
            // lbnciMaxNvSntPerSec
            // 
            this.lbnciMaxNvSntPerSec.AutoSize = true;
            this.lbnciMaxNvSntPerSec.Location = new System.Drawing.Point(7, 23);
            this.lbnciMaxNvSntPerSec.Name = "lbnciMaxNvSntPerSec";
            this.lbnciMaxNvSntPerSec.Size = new System.Drawing.Size(109, 13);
            this.lbnciMaxNvSntPerSec.TabIndex = 15;
            this.lbnciMaxNvSntPerSec.Text = "nciMaxNvSntPerSec:";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(225, 185);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApplySettings
            // 
            this.btnApplySettings.Location = new System.Drawing.Point(82, 185);
            this.btnApplySettings.Name = "btnApplySettings";
            this.btnApplySettings.Size = new System.Drawing.Size(106, 23);
            this.btnApplySettings.TabIndex = 3;
            this.btnApplySettings.Text = "Apply Settings";
            this.btnApplySettings.UseVisualStyleBackColor = true;
            this.btnApplySettings.Click += new System.EventHandler(this.btnApplySettings_Click);
            // 
            // numnciAllEnergy
            // 
            this.numnciAllEnergy.Location = new System.Drawing.Point(100, 21);
            this.numnciAllEnergy.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllEnergy.Name = "numnciAllEnergy";
            this.numnciAllEnergy.Size = new System.Drawing.Size(57, 20);
            this.numnciAllEnergy.TabIndex = 18;
            this.numnciAllEnergy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciAllVoltage
            // 
            this.numnciAllVoltage.Location = new System.Drawing.Point(100, 47);
            this.numnciAllVoltage.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllVoltage.Name = "numnciAllVoltage";
            this.numnciAllVoltage.Size = new System.Drawing.Size(57, 20);
            this.numnciAllVoltage.TabIndex = 19;
            this.numnciAllVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciAllPowerFactor
            // 
            this.numnciAllPowerFactor.Location = new System.Drawing.Point(100, 73);
            this.numnciAllPowerFactor.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllPowerFactor.Name = "numnciAllPowerFactor";
            this.numnciAllPowerFactor.Size = new System.Drawing.Size(57, 20);
            this.numnciAllPowerFactor.TabIndex = 20;
            this.numnciAllPowerFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciAllPower
            // 
            this.numnciAllPower.Location = new System.Drawing.Point(292, 21);
            this.numnciAllPower.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllPower.Name = "numnciAllPower";
            this.numnciAllPower.Size = new System.Drawing.Size(57, 20);
            this.numnciAllPower.TabIndex = 21;
            this.numnciAllPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciAllCurrent
            // 
            this.numnciAllCurrent.Location = new System.Drawing.Point(292, 47);
            this.numnciAllCurrent.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllCurrent.Name = "numnciAllCurrent";
            this.numnciAllCurrent.Size = new System.Drawing.Size(57, 20);
            this.numnciAllCurrent.TabIndex = 22;
            this.numnciAllCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciAllFreq
            // 
            this.numnciAllFreq.Location = new System.Drawing.Point(292, 73);
            this.numnciAllFreq.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numnciAllFreq.Name = "numnciAllFreq";
            this.numnciAllFreq.Size = new System.Drawing.Size(57, 20);
            this.numnciAllFreq.TabIndex = 23;
            this.numnciAllFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numnciMaxNvSntPerSec
            // 
            this.numnciMaxNvSntPerSec.Location = new System.Drawing.Point(122, 21);
            this.numnciMaxNvSntPerSec.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numnciMaxNvSntPerSec.Name = "numnciMaxNvSntPerSec";
            this.numnciMaxNvSntPerSec.Size = new System.Drawing.Size(57, 20);
            this.numnciMaxNvSntPerSec.TabIndex = 19;
            this.numnciMaxNvSntPerSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ConfigPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 227);
            this.Controls.Add(this.btnApplySettings);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfigPropertyForm";
            this.Text = "Propagation Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllEnergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllPowerFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciAllFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numnciMaxNvSntPerSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;

        public ConfigPropertyForm()
        {
            InitializeComponent();

            // Manual start position is required for the computed Location to take effect. The form
            // is centred in the working area of the screen that holds it.
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(Screen.FromControl(this).WorkingArea.X + (Screen.FromControl(this).WorkingArea.Width - this.Width)/2,
                                                Screen.FromControl(this).WorkingArea.Y + (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);

        }

        /// <summary>
        /// Each control has a Minimum of 0 and the maximum set in InitializeComponent. A scaled
        /// device value outside that range cannot be assigned to its control. A lookup that finds
        /// no variable also leaves `nv` unusable.
        /// </summary>
        public void PreLoadPropagation()
        {
            LcaInterface interf = (LcaInterface)device.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)interf.NetworkVariables;

            LcaNetworkVariable nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllEnergy");
            LcaDataPoint dp = (LcaDataPoint)nv.GetDataPoint(0);
            // The cast truncates toward zero, so the one-decimal view drops finer digits. For
            // example, 1.57 becomes 15.7, which is stored and shown as 15.
            iAllEnergy = (int)(dp.Value * 10);
            numnciAllEnergy.Value = iAllEnergy;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllPower");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            iAllPower = (int)(dp.Value * 10);
            numnciAllPower.Value = iAllPower;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllVoltage");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            iAllVoltage = (int)(dp.Value * 10);
            numnciAllVoltage.Value = iAllVoltage;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllCurrent");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            iAllCurrent = (int)(dp.Value * 10);
            numnciAllCurrent.Value = iAllCurrent;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllPowerFact");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            iAllPowerFactor = (int)(dp.Value * 10);
            numnciAllPowerFactor.Value = iAllPowerFactor;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciFrequency");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            iAllFrequency = (int)(dp.Value * 10);
            numnciAllFreq.Value = iAllFrequency;

            nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciMaxNvSntPerSe");
            dp = (LcaDataPoint)nv.GetDataPoint(0);
            // This value is not scaled, and its control's maximum of 65535 matches the ushort it
            // is written back as.
            iMaxNvSntPerSec = (int)dp.Value;
            numnciMaxNvSntPerSec.Value = iMaxNvSntPerSec;
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
          
                Close();
        }

        /// <summary>
        /// Yes writes the changes and then reloads. No discards any edits by reloading the device's
        /// current values into the controls.
        /// </summary>
        private void btnApplySettings_Click(object sender, EventArgs e)
        {
	    DialogResult exitResult =  MessageBox.Show("Set Propagation Values?", "Set Propagation", 
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(exitResult == DialogResult.Yes) 
            {
                SetPropagationValues();
                // Blocks the UI thread for two seconds before the success message and the re-read.
                // The success message is shown whenever SetPropagationValues returns without an
                // exception.
                Thread.Sleep(2000);
                MessageBox.Show("Set Propagation successful!", "Set Propagation", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Re-reading resets the baselines, so an immediate second Apply with no edits
                // writes nothing.
                PreLoadPropagation();
            }
            else
            {
                PreLoadPropagation();
            }
            
        }

        /// <summary>
        /// Each variable is written through FormattedValue as text, so the device interprets the
        /// string. float.ToString uses the current culture's decimal separator.
        /// </summary>
        private void SetPropagationValues()
        {
            LcaInterface interf = (LcaInterface)device.Interface;
            LcaNetworkVariables nvs = (LcaNetworkVariables)interf.NetworkVariables;
            LcaNetworkVariable nv;
            LcaDataPoint dp;
            float value = 0;
            

            // Comparing against the baseline skips any field the user left unchanged, so only
            // edited variables are written.
            if ((int)numnciAllEnergy.Value != iAllEnergy)
            {
                nv = (LcaNetworkVariable) nvs.ItemByProgrammaticName("nciAllEnergy");
                dp = (LcaDataPoint) nv.GetDataPoint(0);
                // This reverses the ×10 scaling used on load. For example, a control value of 15
                // is written as 1.5.
                value = (float) numnciAllEnergy.Value/10;
                dp.FormattedValue = value.ToString();
            }

            if ((int)numnciAllPower.Value != iAllPower)
            {
                nv = (LcaNetworkVariable) nvs.ItemByProgrammaticName("nciAllPower");
                dp = (LcaDataPoint) nv.GetDataPoint(0);
                value = (float) numnciAllPower.Value/10;
                dp.FormattedValue = value.ToString();
            }

            if ((int) numnciAllVoltage.Value != iAllVoltage)
            {
                nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllVoltage");
                dp = (LcaDataPoint)nv.GetDataPoint(0);
                value = (float)numnciAllVoltage.Value / 10;
                dp.FormattedValue = value.ToString();
            }

            if ((int) numnciAllCurrent.Value != iAllCurrent)
            {
                nv = (LcaNetworkVariable) nvs.ItemByProgrammaticName("nciAllCurrent");
                dp = (LcaDataPoint) nv.GetDataPoint(0);
                value = (float) numnciAllCurrent.Value/10;
                dp.FormattedValue = value.ToString();
            }

            if ((int)numnciAllPowerFactor.Value != iAllPowerFactor)
            {
                nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciAllPowerFact");
                dp = (LcaDataPoint)nv.GetDataPoint(0);
                value = (float)numnciAllPowerFactor.Value / 10;
                dp.FormattedValue = value.ToString();
            }

            if ((int)numnciAllFreq.Value != iAllFrequency)
            {
                nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciFrequency");
                dp = (LcaDataPoint)nv.GetDataPoint(0);
                value = (float)numnciAllFreq.Value / 10;
                dp.FormattedValue = value.ToString();
            }

            if ((int)numnciMaxNvSntPerSec.Value != iMaxNvSntPerSec)
            {
                nv = (LcaNetworkVariable)nvs.ItemByProgrammaticName("nciMaxNvSntPerSe");
                dp = (LcaDataPoint)nv.GetDataPoint(0);
                // This value is written as a whole number with no division. The ushort result is
                // widened into the float `value` before formatting, so 100 is sent as "100".
                value = (ushort)numnciMaxNvSntPerSec.Value;
                dp.FormattedValue = value.ToString();
            }
        }
    }
}
