using System;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using System.Drawing;

namespace ZENRETIX
{
    public partial class iEM3275PluginForm : PluginFormBase
    {

        /// <summary>
        /// Builds the six tabs; handlers and images are wired elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propagationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commissionDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preUninstallPluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageMeterInfo = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClearErrorInfo = new System.Windows.Forms.Button();
            this.txtErrorReport = new System.Windows.Forms.TextBox();
            this.MeterInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.tbManufactureDT = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbManufacture = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbLonWorksVer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFirmwareVer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMeterModel = new System.Windows.Forms.TextBox();
            this.lbMeterModel = new System.Windows.Forms.Label();
            this.tabPageEnergy = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnResetInMeterAcc = new System.Windows.Forms.Button();
            this.lbInMeterAccUnit = new System.Windows.Forms.Label();
            this.tbInMeterAcc = new System.Windows.Forms.TextBox();
            this.lbInMeterAcc = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbResetPartEDT = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnResetPartEnergy = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbCurrentRate = new System.Windows.Forms.TextBox();
            this.lbCurrentRate = new System.Windows.Forms.Label();
            this.lbTariffDUnit = new System.Windows.Forms.Label();
            this.tbTariffD = new System.Windows.Forms.TextBox();
            this.lbTariffD = new System.Windows.Forms.Label();
            this.lbTariffCUnit = new System.Windows.Forms.Label();
            this.tbTariffC = new System.Windows.Forms.TextBox();
            this.lbTariffC = new System.Windows.Forms.Label();
            this.lbTariffBUnit = new System.Windows.Forms.Label();
            this.tbTariffB = new System.Windows.Forms.TextBox();
            this.lbTariffB = new System.Windows.Forms.Label();
            this.lbTariffAUnit = new System.Windows.Forms.Label();
            this.tbTariffA = new System.Windows.Forms.TextBox();
            this.lbTariffA = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbPhase3ActEUnit = new System.Windows.Forms.Label();
            this.tbPhase3ActE = new System.Windows.Forms.TextBox();
            this.lbPhase3ActE = new System.Windows.Forms.Label();
            this.lbPhase2ActEUnit = new System.Windows.Forms.Label();
            this.tbPhase2ActE = new System.Windows.Forms.TextBox();
            this.lbPhase2ActE = new System.Windows.Forms.Label();
            this.lbPhase1ActEUnit = new System.Windows.Forms.Label();
            this.tbPhase1ActE = new System.Windows.Forms.TextBox();
            this.lbPhase1ActE = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbPartialReactEUnit = new System.Windows.Forms.Label();
            this.tbPartialReactE = new System.Windows.Forms.TextBox();
            this.lbPartialReactE = new System.Windows.Forms.Label();
            this.lbPartialActEUnit = new System.Windows.Forms.Label();
            this.tbPartialActE = new System.Windows.Forms.TextBox();
            this.lbPartialActE = new System.Windows.Forms.Label();
            this.gbTotalEnergy = new System.Windows.Forms.GroupBox();
            this.lbReactEExpUnit = new System.Windows.Forms.Label();
            this.tbReactEExp = new System.Windows.Forms.TextBox();
            this.lbReactEExp = new System.Windows.Forms.Label();
            this.lbReactEImpUnit = new System.Windows.Forms.Label();
            this.tbReactEImp = new System.Windows.Forms.TextBox();
            this.lbReactEImp = new System.Windows.Forms.Label();
            this.lbActEExpUnit = new System.Windows.Forms.Label();
            this.tbActEExp = new System.Windows.Forms.TextBox();
            this.lbActEExp = new System.Windows.Forms.Label();
            this.lbActEImpUnit = new System.Windows.Forms.Label();
            this.tbActEImp = new System.Windows.Forms.TextBox();
            this.lbActEImp = new System.Windows.Forms.Label();
            this.tabPageRMS = new System.Windows.Forms.TabPage();
            this.gbPowerFact = new System.Windows.Forms.GroupBox();
            this.lbPowerFactUnit = new System.Windows.Forms.Label();
            this.tbPowerFactor = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lbFrequencyUnit = new System.Windows.Forms.Label();
            this.tbFrequency = new System.Windows.Forms.TextBox();
            this.gbCurrent = new System.Windows.Forms.GroupBox();
            this.lbCurPhaseAvgUnit = new System.Windows.Forms.Label();
            this.lbCurPhase3Unit = new System.Windows.Forms.Label();
            this.lbCurPhase2Unit = new System.Windows.Forms.Label();
            this.lbCurPhase1Unit = new System.Windows.Forms.Label();
            this.lbCurAvg = new System.Windows.Forms.Label();
            this.lbCurPhase3 = new System.Windows.Forms.Label();
            this.lbCurPhase2 = new System.Windows.Forms.Label();
            this.lbCurPhase1 = new System.Windows.Forms.Label();
            this.tbCurPhaseAvg = new System.Windows.Forms.TextBox();
            this.tbCurPhase3 = new System.Windows.Forms.TextBox();
            this.tbCurPhase2 = new System.Windows.Forms.TextBox();
            this.tbCurPhase1 = new System.Windows.Forms.TextBox();
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.lbActPowerPh3 = new System.Windows.Forms.Label();
            this.lbActPowerPh2 = new System.Windows.Forms.Label();
            this.lbActPowerPh3Unit = new System.Windows.Forms.Label();
            this.tbActPowerPh3 = new System.Windows.Forms.TextBox();
            this.lbActPowerPh2Unit = new System.Windows.Forms.Label();
            this.lbActPowerPh1Unit = new System.Windows.Forms.Label();
            this.lbActPowerPh1 = new System.Windows.Forms.Label();
            this.tbActPowerPh2 = new System.Windows.Forms.TextBox();
            this.tbActPowerPh1 = new System.Windows.Forms.TextBox();
            this.lbAppPowerSumUnit = new System.Windows.Forms.Label();
            this.lbAppPowerSum = new System.Windows.Forms.Label();
            this.tbAppPowerSum = new System.Windows.Forms.TextBox();
            this.lbRctPowerSumUnit = new System.Windows.Forms.Label();
            this.lbActPowerSumUnit = new System.Windows.Forms.Label();
            this.lbRctPowerSum = new System.Windows.Forms.Label();
            this.lbActPowerSum = new System.Windows.Forms.Label();
            this.tbRctPowerSum = new System.Windows.Forms.TextBox();
            this.tbActPowerSum = new System.Windows.Forms.TextBox();
            this.gbVoltage = new System.Windows.Forms.GroupBox();
            this.lbVoltLNAvgUnit = new System.Windows.Forms.Label();
            this.lbVoltLLAvgUnit = new System.Windows.Forms.Label();
            this.lbVoltL3NUnit = new System.Windows.Forms.Label();
            this.lbVoltL3L1Unit = new System.Windows.Forms.Label();
            this.lbVoltLNAvg = new System.Windows.Forms.Label();
            this.lbVoltLLAvg = new System.Windows.Forms.Label();
            this.lbVoltL3N = new System.Windows.Forms.Label();
            this.lbVoltL3L1 = new System.Windows.Forms.Label();
            this.tbVoltLNAvg = new System.Windows.Forms.TextBox();
            this.tbVoltLLAvg = new System.Windows.Forms.TextBox();
            this.tbVoltL3N = new System.Windows.Forms.TextBox();
            this.tbVoltL3L1 = new System.Windows.Forms.TextBox();
            this.lbVoltL2NUnit = new System.Windows.Forms.Label();
            this.lbVoltL2L3Unit = new System.Windows.Forms.Label();
            this.lbVoltL1NUnit = new System.Windows.Forms.Label();
            this.lbVoltL1L2Unit = new System.Windows.Forms.Label();
            this.lbVoltL2N = new System.Windows.Forms.Label();
            this.lbVoltL2L3 = new System.Windows.Forms.Label();
            this.lbVoltL1N = new System.Windows.Forms.Label();
            this.lbVoltL1L2 = new System.Windows.Forms.Label();
            this.tbVoltL2N = new System.Windows.Forms.TextBox();
            this.tbVoltL2L3 = new System.Windows.Forms.TextBox();
            this.tbVoltL1N = new System.Windows.Forms.TextBox();
            this.tbVoltL1L2 = new System.Windows.Forms.TextBox();
            this.tabPageMeterStatus = new System.Windows.Forms.TabPage();
            this.pbWireConnectPic = new System.Windows.Forms.PictureBox();
            this.lbMeterRunningTime = new System.Windows.Forms.Label();
            this.lbMeterDT = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tbCTSecondary = new System.Windows.Forms.TextBox();
            this.lbCTSecondary = new System.Windows.Forms.Label();
            this.tbVTSecondary = new System.Windows.Forms.TextBox();
            this.lbVTSecondary = new System.Windows.Forms.Label();
            this.tbVTNum = new System.Windows.Forms.TextBox();
            this.lbVTNum = new System.Windows.Forms.Label();
            this.tbCTPrimary = new System.Windows.Forms.TextBox();
            this.lbCTPrimary = new System.Windows.Forms.Label();
            this.tbVTPrimary = new System.Windows.Forms.TextBox();
            this.lbVTPrimary = new System.Windows.Forms.Label();
            this.tbCTNum = new System.Windows.Forms.TextBox();
            this.lbCTNum = new System.Windows.Forms.Label();
            this.tbNominalFreq = new System.Windows.Forms.TextBox();
            this.lbNominalFreq = new System.Windows.Forms.Label();
            this.tbVTConnType = new System.Windows.Forms.TextBox();
            this.lbVTConnType = new System.Windows.Forms.Label();
            this.tbSystemType = new System.Windows.Forms.TextBox();
            this.lbSystemType = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbAlarmUnAck = new System.Windows.Forms.CheckBox();
            this.cbAlarmAck = new System.Windows.Forms.CheckBox();
            this.cbEnable = new System.Windows.Forms.CheckBox();
            this.cbDisable = new System.Windows.Forms.CheckBox();
            this.lbAlmLastValueUnit = new System.Windows.Forms.Label();
            this.lbPkUpSetPointUnit = new System.Windows.Forms.Label();
            this.lbLastDTValue = new System.Windows.Forms.Label();
            this.lbAlmLastDT = new System.Windows.Forms.Label();
            this.tbAlmLastValue = new System.Windows.Forms.TextBox();
            this.lbAlmLastValue = new System.Windows.Forms.Label();
            this.pbAlarmPic = new System.Windows.Forms.PictureBox();
            this.tbPkUpSetPoint = new System.Windows.Forms.TextBox();
            this.lbPkUpSetPoint = new System.Windows.Forms.Label();
            this.lbAlarmMode = new System.Windows.Forms.Label();
            this.gbDigitalInput = new System.Windows.Forms.GroupBox();
            this.cbDIClose = new System.Windows.Forms.CheckBox();
            this.cbDIOpen = new System.Windows.Forms.CheckBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.tbPulseConstant = new System.Windows.Forms.TextBox();
            this.lbPulseConstant = new System.Windows.Forms.Label();
            this.tbCtrlMode = new System.Windows.Forms.TextBox();
            this.lbCtrlMode = new System.Windows.Forms.Label();
            this.tabPageMeterConfig = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dtTimePicker = new System.Windows.Forms.DateTimePicker();
            this.btnSystemSync = new System.Windows.Forms.Button();
            this.btnDateTime = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.dtDatePicker = new System.Windows.Forms.DateTimePicker();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.btnMultiTariffMode = new System.Windows.Forms.Button();
            this.cbMultiTariffMode = new System.Windows.Forms.ComboBox();
            this.lbMultiTariffMode = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnAckAlarm = new System.Windows.Forms.Button();
            this.btnAlarmSet = new System.Windows.Forms.Button();
            this.numAlmPkUpSetPoint = new System.Windows.Forms.NumericUpDown();
            this.lbAlarmPkUpSetPoint = new System.Windows.Forms.Label();
            this.cbPowerAlarmMode = new System.Windows.Forms.ComboBox();
            this.lbPowerAlarm = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbDIStatus = new System.Windows.Forms.ComboBox();
            this.btnInputMetering = new System.Windows.Forms.Button();
            this.lbPulseConst = new System.Windows.Forms.Label();
            this.numPulseConst = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbVtSecondary = new System.Windows.Forms.ComboBox();
            this.cbCtSecondary = new System.Windows.Forms.ComboBox();
            this.WireCommand = new System.Windows.Forms.Button();
            this.pbSetWirePic = new System.Windows.Forms.PictureBox();
            this.numCtPrimary = new System.Windows.Forms.NumericUpDown();
            this.numVtPrimary = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbNominalFreq = new System.Windows.Forms.ComboBox();
            this.lbNominalFreqency = new System.Windows.Forms.Label();
            this.cbPwrSysConfig = new System.Windows.Forms.ComboBox();
            this.lbPwrSysConfig = new System.Windows.Forms.Label();
            this.tabPageDiag = new System.Windows.Forms.TabPage();
            this.btnClear = new System.Windows.Forms.Button();
            this.textBoxMain = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageMeterInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MeterInfoGroupBox.SuspendLayout();
            this.tabPageEnergy.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbTotalEnergy.SuspendLayout();
            this.tabPageRMS.SuspendLayout();
            this.gbPowerFact.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gbCurrent.SuspendLayout();
            this.gbPower.SuspendLayout();
            this.gbVoltage.SuspendLayout();
            this.tabPageMeterStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWireConnectPic)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmPic)).BeginInit();
            this.gbDigitalInput.SuspendLayout();
            this.tabPageMeterConfig.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlmPkUpSetPoint)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseConst)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetWirePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCtPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVtPrimary)).BeginInit();
            this.tabPageDiag.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.commissionToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(494, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            this.fileFToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileFToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propagationSettingsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "Setup";
            // 
            // propagationSettingsToolStripMenuItem
            // 
            this.propagationSettingsToolStripMenuItem.Name = "propagationSettingsToolStripMenuItem";
            this.propagationSettingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.propagationSettingsToolStripMenuItem.Text = "Propagation Settings";
            this.propagationSettingsToolStripMenuItem.Click += new System.EventHandler(this.propagationSettingsToolStripMenuItem_Click);
            // 
            // commissionToolStripMenuItem
            // 
            this.commissionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commissionDeviceToolStripMenuItem});
            this.commissionToolStripMenuItem.Name = "commissionToolStripMenuItem";
            this.commissionToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.commissionToolStripMenuItem.Text = "Commission";
            // 
            // commissionDeviceToolStripMenuItem
            // 
            this.commissionDeviceToolStripMenuItem.Name = "commissionDeviceToolStripMenuItem";
            this.commissionDeviceToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.commissionDeviceToolStripMenuItem.Text = "Commission Device";
            this.commissionDeviceToolStripMenuItem.Click += new System.EventHandler(this.commissionDeviceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.preUninstallPluginToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // preUninstallPluginToolStripMenuItem
            // 
            this.preUninstallPluginToolStripMenuItem.Name = "preUninstallPluginToolStripMenuItem";
            this.preUninstallPluginToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.preUninstallPluginToolStripMenuItem.Text = "PreUnRegister Plugin";
            this.preUninstallPluginToolStripMenuItem.Click += new System.EventHandler(this.preUninstallPluginToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMeterInfo);
            this.tabControl.Controls.Add(this.tabPageEnergy);
            this.tabControl.Controls.Add(this.tabPageRMS);
            this.tabControl.Controls.Add(this.tabPageMeterStatus);
            this.tabControl.Controls.Add(this.tabPageMeterConfig);
            this.tabControl.Controls.Add(this.tabPageDiag);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(494, 437);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageMeterInfo
            // 
            this.tabPageMeterInfo.AutoScroll = true;
            this.tabPageMeterInfo.Controls.Add(this.groupBox1);
            this.tabPageMeterInfo.Controls.Add(this.MeterInfoGroupBox);
            this.tabPageMeterInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageMeterInfo.Name = "tabPageMeterInfo";
            this.tabPageMeterInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMeterInfo.Size = new System.Drawing.Size(486, 411);
            this.tabPageMeterInfo.TabIndex = 2;
            this.tabPageMeterInfo.Text = "Meter Info";
            this.tabPageMeterInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.btnClearErrorInfo);
            this.groupBox1.Controls.Add(this.txtErrorReport);
            this.groupBox1.Location = new System.Drawing.Point(6, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 266);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Errors Report";
            // 
            // btnClearErrorInfo
            // 
            this.btnClearErrorInfo.Location = new System.Drawing.Point(391, 206);
            this.btnClearErrorInfo.Name = "btnClearErrorInfo";
            this.btnClearErrorInfo.Size = new System.Drawing.Size(75, 23);
            this.btnClearErrorInfo.TabIndex = 1;
            this.btnClearErrorInfo.Text = "Clear";
            this.btnClearErrorInfo.UseVisualStyleBackColor = true;
            this.btnClearErrorInfo.Click += new System.EventHandler(this.btnClearErrorInfo_Click);
            // 
            // txtErrorReport
            // 
            this.txtErrorReport.ForeColor = System.Drawing.Color.Red;
            this.txtErrorReport.Location = new System.Drawing.Point(6, 20);
            this.txtErrorReport.Multiline = true;
            this.txtErrorReport.Name = "txtErrorReport";
            this.txtErrorReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtErrorReport.Size = new System.Drawing.Size(460, 180);
            this.txtErrorReport.TabIndex = 0;
            // 
            // MeterInfoGroupBox
            // 
            this.MeterInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MeterInfoGroupBox.AutoSize = true;
            this.MeterInfoGroupBox.Controls.Add(this.tbManufactureDT);
            this.MeterInfoGroupBox.Controls.Add(this.label7);
            this.MeterInfoGroupBox.Controls.Add(this.tbSerialNumber);
            this.MeterInfoGroupBox.Controls.Add(this.label6);
            this.MeterInfoGroupBox.Controls.Add(this.tbManufacture);
            this.MeterInfoGroupBox.Controls.Add(this.label5);
            this.MeterInfoGroupBox.Controls.Add(this.tbLonWorksVer);
            this.MeterInfoGroupBox.Controls.Add(this.label4);
            this.MeterInfoGroupBox.Controls.Add(this.tbFirmwareVer);
            this.MeterInfoGroupBox.Controls.Add(this.label3);
            this.MeterInfoGroupBox.Controls.Add(this.tbMeterModel);
            this.MeterInfoGroupBox.Controls.Add(this.lbMeterModel);
            this.MeterInfoGroupBox.Location = new System.Drawing.Point(6, 6);
            this.MeterInfoGroupBox.Name = "MeterInfoGroupBox";
            this.MeterInfoGroupBox.Size = new System.Drawing.Size(474, 137);
            this.MeterInfoGroupBox.TabIndex = 0;
            this.MeterInfoGroupBox.TabStop = false;
            this.MeterInfoGroupBox.Text = "Basic Information";
            // 
            // tbManufactureDT
            // 
            this.tbManufactureDT.Location = new System.Drawing.Point(335, 47);
            this.tbManufactureDT.Name = "tbManufactureDT";
            this.tbManufactureDT.ReadOnly = true;
            this.tbManufactureDT.Size = new System.Drawing.Size(131, 20);
            this.tbManufactureDT.TabIndex = 11;
            this.tbManufactureDT.Text = "NaN";
            this.tbManufactureDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(207, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(122, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Manufacture Date Time:";
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(89, 80);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.ReadOnly = true;
            this.tbSerialNumber.Size = new System.Drawing.Size(377, 20);
            this.tbSerialNumber.TabIndex = 9;
            this.tbSerialNumber.Text = "NaN";
            this.tbSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Serial Number:";
            // 
            // tbManufacture
            // 
            this.tbManufacture.Location = new System.Drawing.Point(82, 47);
            this.tbManufacture.Name = "tbManufacture";
            this.tbManufacture.ReadOnly = true;
            this.tbManufacture.Size = new System.Drawing.Size(109, 20);
            this.tbManufacture.TabIndex = 7;
            this.tbManufacture.Text = "NaN";
            this.tbManufacture.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Manufacture:";
            // 
            // tbLonWorksVer
            // 
            this.tbLonWorksVer.Location = new System.Drawing.Point(395, 17);
            this.tbLonWorksVer.Name = "tbLonWorksVer";
            this.tbLonWorksVer.ReadOnly = true;
            this.tbLonWorksVer.Size = new System.Drawing.Size(71, 20);
            this.tbLonWorksVer.TabIndex = 5;
            this.tbLonWorksVer.Text = "NaN";
            this.tbLonWorksVer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(292, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "LonWorks Version:";
            // 
            // tbFirmwareVer
            // 
            this.tbFirmwareVer.Location = new System.Drawing.Point(210, 17);
            this.tbFirmwareVer.Name = "tbFirmwareVer";
            this.tbFirmwareVer.ReadOnly = true;
            this.tbFirmwareVer.Size = new System.Drawing.Size(76, 20);
            this.tbFirmwareVer.TabIndex = 3;
            this.tbFirmwareVer.Text = "NaN";
            this.tbFirmwareVer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(114, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Firmware Version:";
            // 
            // tbMeterModel
            // 
            this.tbMeterModel.Location = new System.Drawing.Point(49, 17);
            this.tbMeterModel.Name = "tbMeterModel";
            this.tbMeterModel.ReadOnly = true;
            this.tbMeterModel.Size = new System.Drawing.Size(59, 20);
            this.tbMeterModel.TabIndex = 1;
            this.tbMeterModel.Text = "NaN";
            this.tbMeterModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbMeterModel
            // 
            this.lbMeterModel.AutoSize = true;
            this.lbMeterModel.Location = new System.Drawing.Point(7, 20);
            this.lbMeterModel.Name = "lbMeterModel";
            this.lbMeterModel.Size = new System.Drawing.Size(39, 13);
            this.lbMeterModel.TabIndex = 0;
            this.lbMeterModel.Text = "Model:";
            // 
            // tabPageEnergy
            // 
            this.tabPageEnergy.Controls.Add(this.groupBox6);
            this.tabPageEnergy.Controls.Add(this.groupBox2);
            this.tabPageEnergy.Controls.Add(this.gbTotalEnergy);
            this.tabPageEnergy.Location = new System.Drawing.Point(4, 22);
            this.tabPageEnergy.Name = "tabPageEnergy";
            this.tabPageEnergy.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEnergy.Size = new System.Drawing.Size(486, 411);
            this.tabPageEnergy.TabIndex = 0;
            this.tabPageEnergy.Text = "Energy Measure";
            this.tabPageEnergy.UseVisualStyleBackColor = true;
            this.tabPageEnergy.Enter += new System.EventHandler(tabPageEnergy_Enter);
            // 
            // groupBox6
            // 
            this.groupBox6.AutoSize = true;
            this.groupBox6.Controls.Add(this.btnResetInMeterAcc);
            this.groupBox6.Controls.Add(this.lbInMeterAccUnit);
            this.groupBox6.Controls.Add(this.tbInMeterAcc);
            this.groupBox6.Controls.Add(this.lbInMeterAcc);
            this.groupBox6.Location = new System.Drawing.Point(4, 333);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(481, 61);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Input Meter Accumulation";
            // 
            // btnResetInMeterAcc
            // 
            this.btnResetInMeterAcc.Location = new System.Drawing.Point(362, 19);
            this.btnResetInMeterAcc.Name = "btnResetInMeterAcc";
            this.btnResetInMeterAcc.Size = new System.Drawing.Size(113, 23);
            this.btnResetInMeterAcc.TabIndex = 24;
            this.btnResetInMeterAcc.Text = "Reset Count";
            this.btnResetInMeterAcc.UseVisualStyleBackColor = true;
            this.btnResetInMeterAcc.Click += new System.EventHandler(btnResetInMeterAcc_Click);
            // 
            // lbInMeterAccUnit
            // 
            this.lbInMeterAccUnit.AutoSize = true;
            this.lbInMeterAccUnit.Location = new System.Drawing.Point(152, 24);
            this.lbInMeterAccUnit.Name = "lbInMeterAccUnit";
            this.lbInMeterAccUnit.Size = new System.Drawing.Size(57, 13);
            this.lbInMeterAccUnit.TabIndex = 23;
            this.lbInMeterAccUnit.Text = "Pulse/Unit";
            // 
            // tbInMeterAcc
            // 
            this.tbInMeterAcc.Location = new System.Drawing.Point(67, 21);
            this.tbInMeterAcc.Name = "tbInMeterAcc";
            this.tbInMeterAcc.ReadOnly = true;
            this.tbInMeterAcc.Size = new System.Drawing.Size(79, 20);
            this.tbInMeterAcc.TabIndex = 22;
            this.tbInMeterAcc.Text = "NaN";
            this.tbInMeterAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbInMeterAcc
            // 
            this.lbInMeterAcc.AutoSize = true;
            this.lbInMeterAcc.Location = new System.Drawing.Point(26, 24);
            this.lbInMeterAcc.Name = "lbInMeterAcc";
            this.lbInMeterAcc.Size = new System.Drawing.Size(35, 13);
            this.lbInMeterAcc.TabIndex = 21;
            this.lbInMeterAcc.Text = "Count";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbResetPartEDT);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnResetPartEnergy);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(108, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(377, 321);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Part Energy";
            // 
            // lbResetPartEDT
            // 
            this.lbResetPartEDT.AutoSize = true;
            this.lbResetPartEDT.Location = new System.Drawing.Point(107, 292);
            this.lbResetPartEDT.Name = "lbResetPartEDT";
            this.lbResetPartEDT.Size = new System.Drawing.Size(29, 13);
            this.lbResetPartEDT.TabIndex = 5;
            this.lbResetPartEDT.Text = "NaN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 292);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Reset Date Time:";
            // 
            // btnResetPartEnergy
            // 
            this.btnResetPartEnergy.Location = new System.Drawing.Point(258, 287);
            this.btnResetPartEnergy.Name = "btnResetPartEnergy";
            this.btnResetPartEnergy.Size = new System.Drawing.Size(113, 23);
            this.btnResetPartEnergy.TabIndex = 3;
            this.btnResetPartEnergy.Text = "Reset Part Energy";
            this.btnResetPartEnergy.UseVisualStyleBackColor = true;
            this.btnResetPartEnergy.Click += new System.EventHandler(btnResetPartEnergy_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.AutoSize = true;
            this.groupBox5.Controls.Add(this.tbCurrentRate);
            this.groupBox5.Controls.Add(this.lbCurrentRate);
            this.groupBox5.Controls.Add(this.lbTariffDUnit);
            this.groupBox5.Controls.Add(this.tbTariffD);
            this.groupBox5.Controls.Add(this.lbTariffD);
            this.groupBox5.Controls.Add(this.lbTariffCUnit);
            this.groupBox5.Controls.Add(this.tbTariffC);
            this.groupBox5.Controls.Add(this.lbTariffC);
            this.groupBox5.Controls.Add(this.lbTariffBUnit);
            this.groupBox5.Controls.Add(this.tbTariffB);
            this.groupBox5.Controls.Add(this.lbTariffB);
            this.groupBox5.Controls.Add(this.lbTariffAUnit);
            this.groupBox5.Controls.Add(this.tbTariffA);
            this.groupBox5.Controls.Add(this.lbTariffA);
            this.groupBox5.Location = new System.Drawing.Point(9, 171);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(366, 110);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Tariff";
            // 
            // tbCurrentRate
            // 
            this.tbCurrentRate.Location = new System.Drawing.Point(13, 51);
            this.tbCurrentRate.Name = "tbCurrentRate";
            this.tbCurrentRate.ReadOnly = true;
            this.tbCurrentRate.Size = new System.Drawing.Size(79, 20);
            this.tbCurrentRate.TabIndex = 20;
            this.tbCurrentRate.Text = "NaN";
            this.tbCurrentRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbCurrentRate
            // 
            this.lbCurrentRate.AutoSize = true;
            this.lbCurrentRate.Location = new System.Drawing.Point(10, 35);
            this.lbCurrentRate.Name = "lbCurrentRate";
            this.lbCurrentRate.Size = new System.Drawing.Size(67, 13);
            this.lbCurrentRate.TabIndex = 19;
            this.lbCurrentRate.Text = "Current Rate";
            // 
            // lbTariffDUnit
            // 
            this.lbTariffDUnit.AutoSize = true;
            this.lbTariffDUnit.Location = new System.Drawing.Point(330, 74);
            this.lbTariffDUnit.Name = "lbTariffDUnit";
            this.lbTariffDUnit.Size = new System.Drawing.Size(30, 13);
            this.lbTariffDUnit.TabIndex = 18;
            this.lbTariffDUnit.Text = "kWh";
            // 
            // tbTariffD
            // 
            this.tbTariffD.Location = new System.Drawing.Point(247, 71);
            this.tbTariffD.Name = "tbTariffD";
            this.tbTariffD.ReadOnly = true;
            this.tbTariffD.Size = new System.Drawing.Size(79, 20);
            this.tbTariffD.TabIndex = 17;
            this.tbTariffD.Text = "NaN";
            this.tbTariffD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbTariffD
            // 
            this.lbTariffD.AutoSize = true;
            this.lbTariffD.Location = new System.Drawing.Point(244, 55);
            this.lbTariffD.Name = "lbTariffD";
            this.lbTariffD.Size = new System.Drawing.Size(42, 13);
            this.lbTariffD.TabIndex = 16;
            this.lbTariffD.Text = "Tariff D";
            // 
            // lbTariffCUnit
            // 
            this.lbTariffCUnit.AutoSize = true;
            this.lbTariffCUnit.Location = new System.Drawing.Point(205, 74);
            this.lbTariffCUnit.Name = "lbTariffCUnit";
            this.lbTariffCUnit.Size = new System.Drawing.Size(30, 13);
            this.lbTariffCUnit.TabIndex = 15;
            this.lbTariffCUnit.Text = "kWh";
            // 
            // tbTariffC
            // 
            this.tbTariffC.Location = new System.Drawing.Point(120, 71);
            this.tbTariffC.Name = "tbTariffC";
            this.tbTariffC.ReadOnly = true;
            this.tbTariffC.Size = new System.Drawing.Size(79, 20);
            this.tbTariffC.TabIndex = 14;
            this.tbTariffC.Text = "NaN";
            this.tbTariffC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbTariffC
            // 
            this.lbTariffC.AutoSize = true;
            this.lbTariffC.Location = new System.Drawing.Point(117, 55);
            this.lbTariffC.Name = "lbTariffC";
            this.lbTariffC.Size = new System.Drawing.Size(41, 13);
            this.lbTariffC.TabIndex = 13;
            this.lbTariffC.Text = "Tariff C";
            // 
            // lbTariffBUnit
            // 
            this.lbTariffBUnit.AutoSize = true;
            this.lbTariffBUnit.Location = new System.Drawing.Point(330, 36);
            this.lbTariffBUnit.Name = "lbTariffBUnit";
            this.lbTariffBUnit.Size = new System.Drawing.Size(30, 13);
            this.lbTariffBUnit.TabIndex = 12;
            this.lbTariffBUnit.Text = "kWh";
            // 
            // tbTariffB
            // 
            this.tbTariffB.Location = new System.Drawing.Point(247, 32);
            this.tbTariffB.Name = "tbTariffB";
            this.tbTariffB.ReadOnly = true;
            this.tbTariffB.Size = new System.Drawing.Size(79, 20);
            this.tbTariffB.TabIndex = 11;
            this.tbTariffB.Text = "NaN";
            this.tbTariffB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbTariffB
            // 
            this.lbTariffB.AutoSize = true;
            this.lbTariffB.Location = new System.Drawing.Point(244, 15);
            this.lbTariffB.Name = "lbTariffB";
            this.lbTariffB.Size = new System.Drawing.Size(41, 13);
            this.lbTariffB.TabIndex = 10;
            this.lbTariffB.Text = "Tariff B";
            // 
            // lbTariffAUnit
            // 
            this.lbTariffAUnit.AutoSize = true;
            this.lbTariffAUnit.Location = new System.Drawing.Point(205, 36);
            this.lbTariffAUnit.Name = "lbTariffAUnit";
            this.lbTariffAUnit.Size = new System.Drawing.Size(30, 13);
            this.lbTariffAUnit.TabIndex = 9;
            this.lbTariffAUnit.Text = "kWh";
            // 
            // tbTariffA
            // 
            this.tbTariffA.Location = new System.Drawing.Point(120, 32);
            this.tbTariffA.Name = "tbTariffA";
            this.tbTariffA.ReadOnly = true;
            this.tbTariffA.Size = new System.Drawing.Size(79, 20);
            this.tbTariffA.TabIndex = 8;
            this.tbTariffA.Text = "NaN";
            this.tbTariffA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbTariffA
            // 
            this.lbTariffA.AutoSize = true;
            this.lbTariffA.Location = new System.Drawing.Point(117, 16);
            this.lbTariffA.Name = "lbTariffA";
            this.lbTariffA.Size = new System.Drawing.Size(41, 13);
            this.lbTariffA.TabIndex = 7;
            this.lbTariffA.Text = "Tariff A";
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.Controls.Add(this.lbPhase3ActEUnit);
            this.groupBox4.Controls.Add(this.tbPhase3ActE);
            this.groupBox4.Controls.Add(this.lbPhase3ActE);
            this.groupBox4.Controls.Add(this.lbPhase2ActEUnit);
            this.groupBox4.Controls.Add(this.tbPhase2ActE);
            this.groupBox4.Controls.Add(this.lbPhase2ActE);
            this.groupBox4.Controls.Add(this.lbPhase1ActEUnit);
            this.groupBox4.Controls.Add(this.tbPhase1ActE);
            this.groupBox4.Controls.Add(this.lbPhase1ActE);
            this.groupBox4.Location = new System.Drawing.Point(6, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(371, 73);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Phase Energy";
            // 
            // lbPhase3ActEUnit
            // 
            this.lbPhase3ActEUnit.AutoSize = true;
            this.lbPhase3ActEUnit.Location = new System.Drawing.Point(335, 37);
            this.lbPhase3ActEUnit.Name = "lbPhase3ActEUnit";
            this.lbPhase3ActEUnit.Size = new System.Drawing.Size(30, 13);
            this.lbPhase3ActEUnit.TabIndex = 12;
            this.lbPhase3ActEUnit.Text = "kWh";
            // 
            // tbPhase3ActE
            // 
            this.tbPhase3ActE.Location = new System.Drawing.Point(250, 34);
            this.tbPhase3ActE.Name = "tbPhase3ActE";
            this.tbPhase3ActE.ReadOnly = true;
            this.tbPhase3ActE.Size = new System.Drawing.Size(79, 20);
            this.tbPhase3ActE.TabIndex = 11;
            this.tbPhase3ActE.Text = "NaN";
            this.tbPhase3ActE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPhase3ActE
            // 
            this.lbPhase3ActE.AutoSize = true;
            this.lbPhase3ActE.Location = new System.Drawing.Point(247, 18);
            this.lbPhase3ActE.Name = "lbPhase3ActE";
            this.lbPhase3ActE.Size = new System.Drawing.Size(89, 13);
            this.lbPhase3ActE.TabIndex = 10;
            this.lbPhase3ActE.Text = "Phase 3 Active E";
            // 
            // lbPhase2ActEUnit
            // 
            this.lbPhase2ActEUnit.AutoSize = true;
            this.lbPhase2ActEUnit.Location = new System.Drawing.Point(214, 37);
            this.lbPhase2ActEUnit.Name = "lbPhase2ActEUnit";
            this.lbPhase2ActEUnit.Size = new System.Drawing.Size(30, 13);
            this.lbPhase2ActEUnit.TabIndex = 9;
            this.lbPhase2ActEUnit.Text = "kWh";
            // 
            // tbPhase2ActE
            // 
            this.tbPhase2ActE.Location = new System.Drawing.Point(129, 34);
            this.tbPhase2ActE.Name = "tbPhase2ActE";
            this.tbPhase2ActE.ReadOnly = true;
            this.tbPhase2ActE.Size = new System.Drawing.Size(79, 20);
            this.tbPhase2ActE.TabIndex = 8;
            this.tbPhase2ActE.Text = "NaN";
            this.tbPhase2ActE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPhase2ActE
            // 
            this.lbPhase2ActE.AutoSize = true;
            this.lbPhase2ActE.Location = new System.Drawing.Point(126, 18);
            this.lbPhase2ActE.Name = "lbPhase2ActE";
            this.lbPhase2ActE.Size = new System.Drawing.Size(89, 13);
            this.lbPhase2ActE.TabIndex = 7;
            this.lbPhase2ActE.Text = "Phase 2 Active E";
            // 
            // lbPhase1ActEUnit
            // 
            this.lbPhase1ActEUnit.AutoSize = true;
            this.lbPhase1ActEUnit.Location = new System.Drawing.Point(93, 37);
            this.lbPhase1ActEUnit.Name = "lbPhase1ActEUnit";
            this.lbPhase1ActEUnit.Size = new System.Drawing.Size(30, 13);
            this.lbPhase1ActEUnit.TabIndex = 6;
            this.lbPhase1ActEUnit.Text = "kWh";
            // 
            // tbPhase1ActE
            // 
            this.tbPhase1ActE.Location = new System.Drawing.Point(8, 34);
            this.tbPhase1ActE.Name = "tbPhase1ActE";
            this.tbPhase1ActE.ReadOnly = true;
            this.tbPhase1ActE.Size = new System.Drawing.Size(79, 20);
            this.tbPhase1ActE.TabIndex = 5;
            this.tbPhase1ActE.Text = "NaN";
            this.tbPhase1ActE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPhase1ActE
            // 
            this.lbPhase1ActE.AutoSize = true;
            this.lbPhase1ActE.Location = new System.Drawing.Point(6, 18);
            this.lbPhase1ActE.Name = "lbPhase1ActE";
            this.lbPhase1ActE.Size = new System.Drawing.Size(89, 13);
            this.lbPhase1ActE.TabIndex = 4;
            this.lbPhase1ActE.Text = "Phase 1 Active E";
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.lbPartialReactEUnit);
            this.groupBox3.Controls.Add(this.tbPartialReactE);
            this.groupBox3.Controls.Add(this.lbPartialReactE);
            this.groupBox3.Controls.Add(this.lbPartialActEUnit);
            this.groupBox3.Controls.Add(this.tbPartialActE);
            this.groupBox3.Controls.Add(this.lbPartialActE);
            this.groupBox3.Location = new System.Drawing.Point(6, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(365, 72);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Partial Energy";
            // 
            // lbPartialReactEUnit
            // 
            this.lbPartialReactEUnit.AutoSize = true;
            this.lbPartialReactEUnit.Location = new System.Drawing.Point(273, 36);
            this.lbPartialReactEUnit.Name = "lbPartialReactEUnit";
            this.lbPartialReactEUnit.Size = new System.Drawing.Size(41, 13);
            this.lbPartialReactEUnit.TabIndex = 6;
            this.lbPartialReactEUnit.Text = "kVARh";
            // 
            // tbPartialReactE
            // 
            this.tbPartialReactE.Location = new System.Drawing.Point(190, 33);
            this.tbPartialReactE.Name = "tbPartialReactE";
            this.tbPartialReactE.ReadOnly = true;
            this.tbPartialReactE.Size = new System.Drawing.Size(79, 20);
            this.tbPartialReactE.TabIndex = 5;
            this.tbPartialReactE.Text = "NaN";
            this.tbPartialReactE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPartialReactE
            // 
            this.lbPartialReactE.AutoSize = true;
            this.lbPartialReactE.Location = new System.Drawing.Point(187, 16);
            this.lbPartialReactE.Name = "lbPartialReactE";
            this.lbPartialReactE.Size = new System.Drawing.Size(92, 13);
            this.lbPartialReactE.TabIndex = 4;
            this.lbPartialReactE.Text = "Partial Reactive E";
            // 
            // lbPartialActEUnit
            // 
            this.lbPartialActEUnit.AutoSize = true;
            this.lbPartialActEUnit.Location = new System.Drawing.Point(120, 36);
            this.lbPartialActEUnit.Name = "lbPartialActEUnit";
            this.lbPartialActEUnit.Size = new System.Drawing.Size(30, 13);
            this.lbPartialActEUnit.TabIndex = 3;
            this.lbPartialActEUnit.Text = "kWh";
            // 
            // tbPartialActE
            // 
            this.tbPartialActE.Location = new System.Drawing.Point(38, 33);
            this.tbPartialActE.Name = "tbPartialActE";
            this.tbPartialActE.ReadOnly = true;
            this.tbPartialActE.Size = new System.Drawing.Size(79, 20);
            this.tbPartialActE.TabIndex = 2;
            this.tbPartialActE.Text = "NaN";
            this.tbPartialActE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPartialActE
            // 
            this.lbPartialActE.AutoSize = true;
            this.lbPartialActE.Location = new System.Drawing.Point(35, 16);
            this.lbPartialActE.Name = "lbPartialActE";
            this.lbPartialActE.Size = new System.Drawing.Size(79, 13);
            this.lbPartialActE.TabIndex = 1;
            this.lbPartialActE.Text = "Partial Active E";
            // 
            // gbTotalEnergy
            // 
            this.gbTotalEnergy.AutoSize = true;
            this.gbTotalEnergy.Controls.Add(this.lbReactEExpUnit);
            this.gbTotalEnergy.Controls.Add(this.tbReactEExp);
            this.gbTotalEnergy.Controls.Add(this.lbReactEExp);
            this.gbTotalEnergy.Controls.Add(this.lbReactEImpUnit);
            this.gbTotalEnergy.Controls.Add(this.tbReactEImp);
            this.gbTotalEnergy.Controls.Add(this.lbReactEImp);
            this.gbTotalEnergy.Controls.Add(this.lbActEExpUnit);
            this.gbTotalEnergy.Controls.Add(this.tbActEExp);
            this.gbTotalEnergy.Controls.Add(this.lbActEExp);
            this.gbTotalEnergy.Controls.Add(this.lbActEImpUnit);
            this.gbTotalEnergy.Controls.Add(this.tbActEImp);
            this.gbTotalEnergy.Controls.Add(this.lbActEImp);
            this.gbTotalEnergy.Location = new System.Drawing.Point(3, 6);
            this.gbTotalEnergy.Name = "gbTotalEnergy";
            this.gbTotalEnergy.Size = new System.Drawing.Size(99, 321);
            this.gbTotalEnergy.TabIndex = 1;
            this.gbTotalEnergy.TabStop = false;
            this.gbTotalEnergy.Text = "Total Energy";
            // 
            // lbReactEExpUnit
            // 
            this.lbReactEExpUnit.AutoSize = true;
            this.lbReactEExpUnit.Location = new System.Drawing.Point(44, 220);
            this.lbReactEExpUnit.Name = "lbReactEExpUnit";
            this.lbReactEExpUnit.Size = new System.Drawing.Size(41, 13);
            this.lbReactEExpUnit.TabIndex = 11;
            this.lbReactEExpUnit.Text = "kVARh";
            // 
            // tbReactEExp
            // 
            this.tbReactEExp.Location = new System.Drawing.Point(6, 197);
            this.tbReactEExp.Name = "tbReactEExp";
            this.tbReactEExp.ReadOnly = true;
            this.tbReactEExp.Size = new System.Drawing.Size(79, 20);
            this.tbReactEExp.TabIndex = 10;
            this.tbReactEExp.Text = "NaN";
            this.tbReactEExp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbReactEExp
            // 
            this.lbReactEExp.AutoSize = true;
            this.lbReactEExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReactEExp.Location = new System.Drawing.Point(0, 181);
            this.lbReactEExp.Name = "lbReactEExp";
            this.lbReactEExp.Size = new System.Drawing.Size(93, 13);
            this.lbReactEExp.TabIndex = 9;
            this.lbReactEExp.Text = "Reactive E Export";
            // 
            // lbReactEImpUnit
            // 
            this.lbReactEImpUnit.AutoSize = true;
            this.lbReactEImpUnit.Location = new System.Drawing.Point(44, 164);
            this.lbReactEImpUnit.Name = "lbReactEImpUnit";
            this.lbReactEImpUnit.Size = new System.Drawing.Size(41, 13);
            this.lbReactEImpUnit.TabIndex = 8;
            this.lbReactEImpUnit.Text = "kVARh";
            // 
            // tbReactEImp
            // 
            this.tbReactEImp.Location = new System.Drawing.Point(6, 141);
            this.tbReactEImp.Name = "tbReactEImp";
            this.tbReactEImp.ReadOnly = true;
            this.tbReactEImp.Size = new System.Drawing.Size(79, 20);
            this.tbReactEImp.TabIndex = 7;
            this.tbReactEImp.Text = "NaN";
            this.tbReactEImp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbReactEImp
            // 
            this.lbReactEImp.AutoSize = true;
            this.lbReactEImp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReactEImp.Location = new System.Drawing.Point(0, 125);
            this.lbReactEImp.Name = "lbReactEImp";
            this.lbReactEImp.Size = new System.Drawing.Size(92, 13);
            this.lbReactEImp.TabIndex = 6;
            this.lbReactEImp.Text = "Reactive E Import";
            // 
            // lbActEExpUnit
            // 
            this.lbActEExpUnit.AutoSize = true;
            this.lbActEExpUnit.Location = new System.Drawing.Point(54, 109);
            this.lbActEExpUnit.Name = "lbActEExpUnit";
            this.lbActEExpUnit.Size = new System.Drawing.Size(30, 13);
            this.lbActEExpUnit.TabIndex = 5;
            this.lbActEExpUnit.Text = "kWh";
            // 
            // tbActEExp
            // 
            this.tbActEExp.Location = new System.Drawing.Point(5, 86);
            this.tbActEExp.Name = "tbActEExp";
            this.tbActEExp.ReadOnly = true;
            this.tbActEExp.Size = new System.Drawing.Size(79, 20);
            this.tbActEExp.TabIndex = 4;
            this.tbActEExp.Text = "NaN";
            this.tbActEExp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbActEExp
            // 
            this.lbActEExp.AutoSize = true;
            this.lbActEExp.Location = new System.Drawing.Point(5, 69);
            this.lbActEExp.Name = "lbActEExp";
            this.lbActEExp.Size = new System.Drawing.Size(80, 13);
            this.lbActEExp.TabIndex = 3;
            this.lbActEExp.Text = "Active E Export";
            // 
            // lbActEImpUnit
            // 
            this.lbActEImpUnit.AutoSize = true;
            this.lbActEImpUnit.Location = new System.Drawing.Point(55, 56);
            this.lbActEImpUnit.Name = "lbActEImpUnit";
            this.lbActEImpUnit.Size = new System.Drawing.Size(30, 13);
            this.lbActEImpUnit.TabIndex = 2;
            this.lbActEImpUnit.Text = "kWh";
            // 
            // tbActEImp
            // 
            this.tbActEImp.Location = new System.Drawing.Point(5, 33);
            this.tbActEImp.Name = "tbActEImp";
            this.tbActEImp.ReadOnly = true;
            this.tbActEImp.Size = new System.Drawing.Size(79, 20);
            this.tbActEImp.TabIndex = 1;
            this.tbActEImp.Text = "NaN";
            this.tbActEImp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbActEImp
            // 
            this.lbActEImp.AutoSize = true;
            this.lbActEImp.Location = new System.Drawing.Point(5, 16);
            this.lbActEImp.Name = "lbActEImp";
            this.lbActEImp.Size = new System.Drawing.Size(82, 13);
            this.lbActEImp.TabIndex = 0;
            this.lbActEImp.Text = "Active E Import ";
            // 
            // tabPageRMS
            // 
            this.tabPageRMS.Controls.Add(this.gbPowerFact);
            this.tabPageRMS.Controls.Add(this.groupBox7);
            this.tabPageRMS.Controls.Add(this.gbCurrent);
            this.tabPageRMS.Controls.Add(this.gbPower);
            this.tabPageRMS.Controls.Add(this.gbVoltage);
            this.tabPageRMS.Location = new System.Drawing.Point(4, 22);
            this.tabPageRMS.Name = "tabPageRMS";
            this.tabPageRMS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRMS.Size = new System.Drawing.Size(486, 411);
            this.tabPageRMS.TabIndex = 1;
            this.tabPageRMS.Text = "RMS Measure";
            this.tabPageRMS.UseVisualStyleBackColor = true;
            this.tabPageRMS.Enter += new System.EventHandler(tabPageRMS_Enter);
            // 
            // gbPowerFact
            // 
            this.gbPowerFact.AutoSize = true;
            this.gbPowerFact.Controls.Add(this.lbPowerFactUnit);
            this.gbPowerFact.Controls.Add(this.tbPowerFactor);
            this.gbPowerFact.Location = new System.Drawing.Point(238, 6);
            this.gbPowerFact.Name = "gbPowerFact";
            this.gbPowerFact.Size = new System.Drawing.Size(245, 59);
            this.gbPowerFact.TabIndex = 4;
            this.gbPowerFact.TabStop = false;
            this.gbPowerFact.Text = "Power Factor";
            // 
            // lbPowerFactUnit
            // 
            this.lbPowerFactUnit.AutoSize = true;
            this.lbPowerFactUnit.Location = new System.Drawing.Point(133, 22);
            this.lbPowerFactUnit.Name = "lbPowerFactUnit";
            this.lbPowerFactUnit.Size = new System.Drawing.Size(0, 13);
            this.lbPowerFactUnit.TabIndex = 2;
            // 
            // tbPowerFactor
            // 
            this.tbPowerFactor.Location = new System.Drawing.Point(27, 18);
            this.tbPowerFactor.Name = "tbPowerFactor";
            this.tbPowerFactor.ReadOnly = true;
            this.tbPowerFactor.Size = new System.Drawing.Size(100, 20);
            this.tbPowerFactor.TabIndex = 1;
            this.tbPowerFactor.Text = "NaN";
            this.tbPowerFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox7
            // 
            this.groupBox7.AutoSize = true;
            this.groupBox7.Controls.Add(this.lbFrequencyUnit);
            this.groupBox7.Controls.Add(this.tbFrequency);
            this.groupBox7.Location = new System.Drawing.Point(3, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(229, 59);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Frequency";
            // 
            // lbFrequencyUnit
            // 
            this.lbFrequencyUnit.AutoSize = true;
            this.lbFrequencyUnit.Location = new System.Drawing.Point(136, 22);
            this.lbFrequencyUnit.Name = "lbFrequencyUnit";
            this.lbFrequencyUnit.Size = new System.Drawing.Size(20, 13);
            this.lbFrequencyUnit.TabIndex = 1;
            this.lbFrequencyUnit.Text = "Hz";
            // 
            // tbFrequency
            // 
            this.tbFrequency.Location = new System.Drawing.Point(30, 19);
            this.tbFrequency.Name = "tbFrequency";
            this.tbFrequency.ReadOnly = true;
            this.tbFrequency.Size = new System.Drawing.Size(100, 20);
            this.tbFrequency.TabIndex = 0;
            this.tbFrequency.Text = "NaN";
            this.tbFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbCurrent
            // 
            this.gbCurrent.AutoSize = true;
            this.gbCurrent.Controls.Add(this.lbCurPhaseAvgUnit);
            this.gbCurrent.Controls.Add(this.lbCurPhase3Unit);
            this.gbCurrent.Controls.Add(this.lbCurPhase2Unit);
            this.gbCurrent.Controls.Add(this.lbCurPhase1Unit);
            this.gbCurrent.Controls.Add(this.lbCurAvg);
            this.gbCurrent.Controls.Add(this.lbCurPhase3);
            this.gbCurrent.Controls.Add(this.lbCurPhase2);
            this.gbCurrent.Controls.Add(this.lbCurPhase1);
            this.gbCurrent.Controls.Add(this.tbCurPhaseAvg);
            this.gbCurrent.Controls.Add(this.tbCurPhase3);
            this.gbCurrent.Controls.Add(this.tbCurPhase2);
            this.gbCurrent.Controls.Add(this.tbCurPhase1);
            this.gbCurrent.Location = new System.Drawing.Point(3, 71);
            this.gbCurrent.Name = "gbCurrent";
            this.gbCurrent.Size = new System.Drawing.Size(480, 78);
            this.gbCurrent.TabIndex = 1;
            this.gbCurrent.TabStop = false;
            this.gbCurrent.Text = "Current";
            // 
            // lbCurPhaseAvgUnit
            // 
            this.lbCurPhaseAvgUnit.AutoSize = true;
            this.lbCurPhaseAvgUnit.Location = new System.Drawing.Point(418, 42);
            this.lbCurPhaseAvgUnit.Name = "lbCurPhaseAvgUnit";
            this.lbCurPhaseAvgUnit.Size = new System.Drawing.Size(14, 13);
            this.lbCurPhaseAvgUnit.TabIndex = 12;
            this.lbCurPhaseAvgUnit.Text = "A";
            // 
            // lbCurPhase3Unit
            // 
            this.lbCurPhase3Unit.AutoSize = true;
            this.lbCurPhase3Unit.Location = new System.Drawing.Point(190, 42);
            this.lbCurPhase3Unit.Name = "lbCurPhase3Unit";
            this.lbCurPhase3Unit.Size = new System.Drawing.Size(14, 13);
            this.lbCurPhase3Unit.TabIndex = 11;
            this.lbCurPhase3Unit.Text = "A";
            // 
            // lbCurPhase2Unit
            // 
            this.lbCurPhase2Unit.AutoSize = true;
            this.lbCurPhase2Unit.Location = new System.Drawing.Point(418, 16);
            this.lbCurPhase2Unit.Name = "lbCurPhase2Unit";
            this.lbCurPhase2Unit.Size = new System.Drawing.Size(14, 13);
            this.lbCurPhase2Unit.TabIndex = 10;
            this.lbCurPhase2Unit.Text = "A";
            // 
            // lbCurPhase1Unit
            // 
            this.lbCurPhase1Unit.AutoSize = true;
            this.lbCurPhase1Unit.Location = new System.Drawing.Point(190, 16);
            this.lbCurPhase1Unit.Name = "lbCurPhase1Unit";
            this.lbCurPhase1Unit.Size = new System.Drawing.Size(14, 13);
            this.lbCurPhase1Unit.TabIndex = 9;
            this.lbCurPhase1Unit.Text = "A";
            // 
            // lbCurAvg
            // 
            this.lbCurAvg.AutoSize = true;
            this.lbCurAvg.Location = new System.Drawing.Point(259, 42);
            this.lbCurAvg.Name = "lbCurAvg";
            this.lbCurAvg.Size = new System.Drawing.Size(47, 13);
            this.lbCurAvg.TabIndex = 8;
            this.lbCurAvg.Text = "Average";
            // 
            // lbCurPhase3
            // 
            this.lbCurPhase3.AutoSize = true;
            this.lbCurPhase3.Location = new System.Drawing.Point(32, 42);
            this.lbCurPhase3.Name = "lbCurPhase3";
            this.lbCurPhase3.Size = new System.Drawing.Size(46, 13);
            this.lbCurPhase3.TabIndex = 7;
            this.lbCurPhase3.Text = "Phase 3";
            // 
            // lbCurPhase2
            // 
            this.lbCurPhase2.AutoSize = true;
            this.lbCurPhase2.Location = new System.Drawing.Point(260, 16);
            this.lbCurPhase2.Name = "lbCurPhase2";
            this.lbCurPhase2.Size = new System.Drawing.Size(46, 13);
            this.lbCurPhase2.TabIndex = 6;
            this.lbCurPhase2.Text = "Phase 2";
            // 
            // lbCurPhase1
            // 
            this.lbCurPhase1.AutoSize = true;
            this.lbCurPhase1.Location = new System.Drawing.Point(32, 16);
            this.lbCurPhase1.Name = "lbCurPhase1";
            this.lbCurPhase1.Size = new System.Drawing.Size(46, 13);
            this.lbCurPhase1.TabIndex = 5;
            this.lbCurPhase1.Text = "Phase 1";
            // 
            // tbCurPhaseAvg
            // 
            this.tbCurPhaseAvg.Location = new System.Drawing.Point(312, 39);
            this.tbCurPhaseAvg.Name = "tbCurPhaseAvg";
            this.tbCurPhaseAvg.ReadOnly = true;
            this.tbCurPhaseAvg.Size = new System.Drawing.Size(100, 20);
            this.tbCurPhaseAvg.TabIndex = 4;
            this.tbCurPhaseAvg.Text = "NaN";
            this.tbCurPhaseAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbCurPhase3
            // 
            this.tbCurPhase3.Location = new System.Drawing.Point(84, 39);
            this.tbCurPhase3.Name = "tbCurPhase3";
            this.tbCurPhase3.ReadOnly = true;
            this.tbCurPhase3.Size = new System.Drawing.Size(100, 20);
            this.tbCurPhase3.TabIndex = 3;
            this.tbCurPhase3.Text = "NaN";
            this.tbCurPhase3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbCurPhase2
            // 
            this.tbCurPhase2.Location = new System.Drawing.Point(312, 13);
            this.tbCurPhase2.Name = "tbCurPhase2";
            this.tbCurPhase2.ReadOnly = true;
            this.tbCurPhase2.Size = new System.Drawing.Size(100, 20);
            this.tbCurPhase2.TabIndex = 2;
            this.tbCurPhase2.Text = "NaN";
            this.tbCurPhase2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbCurPhase1
            // 
            this.tbCurPhase1.Location = new System.Drawing.Point(84, 13);
            this.tbCurPhase1.Name = "tbCurPhase1";
            this.tbCurPhase1.ReadOnly = true;
            this.tbCurPhase1.Size = new System.Drawing.Size(100, 20);
            this.tbCurPhase1.TabIndex = 1;
            this.tbCurPhase1.Text = "NaN";
            this.tbCurPhase1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbPower
            // 
            this.gbPower.AutoSize = true;
            this.gbPower.Controls.Add(this.lbActPowerPh3);
            this.gbPower.Controls.Add(this.lbActPowerPh2);
            this.gbPower.Controls.Add(this.lbActPowerPh3Unit);
            this.gbPower.Controls.Add(this.tbActPowerPh3);
            this.gbPower.Controls.Add(this.lbActPowerPh2Unit);
            this.gbPower.Controls.Add(this.lbActPowerPh1Unit);
            this.gbPower.Controls.Add(this.lbActPowerPh1);
            this.gbPower.Controls.Add(this.tbActPowerPh2);
            this.gbPower.Controls.Add(this.tbActPowerPh1);
            this.gbPower.Controls.Add(this.lbAppPowerSumUnit);
            this.gbPower.Controls.Add(this.lbAppPowerSum);
            this.gbPower.Controls.Add(this.tbAppPowerSum);
            this.gbPower.Controls.Add(this.lbRctPowerSumUnit);
            this.gbPower.Controls.Add(this.lbActPowerSumUnit);
            this.gbPower.Controls.Add(this.lbRctPowerSum);
            this.gbPower.Controls.Add(this.lbActPowerSum);
            this.gbPower.Controls.Add(this.tbRctPowerSum);
            this.gbPower.Controls.Add(this.tbActPowerSum);
            this.gbPower.Location = new System.Drawing.Point(3, 282);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(480, 104);
            this.gbPower.TabIndex = 2;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "Power";
            // 
            // lbActPowerPh3
            // 
            this.lbActPowerPh3.AutoSize = true;
            this.lbActPowerPh3.Location = new System.Drawing.Point(232, 68);
            this.lbActPowerPh3.Name = "lbActPowerPh3";
            this.lbActPowerPh3.Size = new System.Drawing.Size(79, 13);
            this.lbActPowerPh3.TabIndex = 53;
            this.lbActPowerPh3.Text = "Active Phase 3";
            // 
            // lbActPowerPh2
            // 
            this.lbActPowerPh2.AutoSize = true;
            this.lbActPowerPh2.Location = new System.Drawing.Point(232, 42);
            this.lbActPowerPh2.Name = "lbActPowerPh2";
            this.lbActPowerPh2.Size = new System.Drawing.Size(79, 13);
            this.lbActPowerPh2.TabIndex = 52;
            this.lbActPowerPh2.Text = "Active Phase 2";
            // 
            // lbActPowerPh3Unit
            // 
            this.lbActPowerPh3Unit.AutoSize = true;
            this.lbActPowerPh3Unit.Location = new System.Drawing.Point(418, 68);
            this.lbActPowerPh3Unit.Name = "lbActPowerPh3Unit";
            this.lbActPowerPh3Unit.Size = new System.Drawing.Size(24, 13);
            this.lbActPowerPh3Unit.TabIndex = 51;
            this.lbActPowerPh3Unit.Text = "kW";
            // 
            // tbActPowerPh3
            // 
            this.tbActPowerPh3.Location = new System.Drawing.Point(312, 65);
            this.tbActPowerPh3.Name = "tbActPowerPh3";
            this.tbActPowerPh3.ReadOnly = true;
            this.tbActPowerPh3.Size = new System.Drawing.Size(100, 20);
            this.tbActPowerPh3.TabIndex = 49;
            this.tbActPowerPh3.Text = "NaN";
            this.tbActPowerPh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbActPowerPh2Unit
            // 
            this.lbActPowerPh2Unit.AutoSize = true;
            this.lbActPowerPh2Unit.Location = new System.Drawing.Point(418, 42);
            this.lbActPowerPh2Unit.Name = "lbActPowerPh2Unit";
            this.lbActPowerPh2Unit.Size = new System.Drawing.Size(24, 13);
            this.lbActPowerPh2Unit.TabIndex = 48;
            this.lbActPowerPh2Unit.Text = "kW";
            // 
            // lbActPowerPh1Unit
            // 
            this.lbActPowerPh1Unit.AutoSize = true;
            this.lbActPowerPh1Unit.Location = new System.Drawing.Point(418, 16);
            this.lbActPowerPh1Unit.Name = "lbActPowerPh1Unit";
            this.lbActPowerPh1Unit.Size = new System.Drawing.Size(24, 13);
            this.lbActPowerPh1Unit.TabIndex = 47;
            this.lbActPowerPh1Unit.Text = "kW";
            // 
            // lbActPowerPh1
            // 
            this.lbActPowerPh1.AutoSize = true;
            this.lbActPowerPh1.Location = new System.Drawing.Point(232, 16);
            this.lbActPowerPh1.Name = "lbActPowerPh1";
            this.lbActPowerPh1.Size = new System.Drawing.Size(79, 13);
            this.lbActPowerPh1.TabIndex = 45;
            this.lbActPowerPh1.Text = "Active Phase 1";
            // 
            // tbActPowerPh2
            // 
            this.tbActPowerPh2.Location = new System.Drawing.Point(312, 39);
            this.tbActPowerPh2.Name = "tbActPowerPh2";
            this.tbActPowerPh2.ReadOnly = true;
            this.tbActPowerPh2.Size = new System.Drawing.Size(100, 20);
            this.tbActPowerPh2.TabIndex = 44;
            this.tbActPowerPh2.Text = "NaN";
            this.tbActPowerPh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbActPowerPh1
            // 
            this.tbActPowerPh1.Location = new System.Drawing.Point(312, 13);
            this.tbActPowerPh1.Name = "tbActPowerPh1";
            this.tbActPowerPh1.ReadOnly = true;
            this.tbActPowerPh1.Size = new System.Drawing.Size(100, 20);
            this.tbActPowerPh1.TabIndex = 43;
            this.tbActPowerPh1.Text = "NaN";
            this.tbActPowerPh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbAppPowerSumUnit
            // 
            this.lbAppPowerSumUnit.AutoSize = true;
            this.lbAppPowerSumUnit.Location = new System.Drawing.Point(190, 68);
            this.lbAppPowerSumUnit.Name = "lbAppPowerSumUnit";
            this.lbAppPowerSumUnit.Size = new System.Drawing.Size(27, 13);
            this.lbAppPowerSumUnit.TabIndex = 42;
            this.lbAppPowerSumUnit.Text = "kVA";
            // 
            // lbAppPowerSum
            // 
            this.lbAppPowerSum.AutoSize = true;
            this.lbAppPowerSum.Location = new System.Drawing.Point(3, 68);
            this.lbAppPowerSum.Name = "lbAppPowerSum";
            this.lbAppPowerSum.Size = new System.Drawing.Size(74, 13);
            this.lbAppPowerSum.TabIndex = 41;
            this.lbAppPowerSum.Text = "Apparent Sum";
            // 
            // tbAppPowerSum
            // 
            this.tbAppPowerSum.Location = new System.Drawing.Point(84, 65);
            this.tbAppPowerSum.Name = "tbAppPowerSum";
            this.tbAppPowerSum.ReadOnly = true;
            this.tbAppPowerSum.Size = new System.Drawing.Size(100, 20);
            this.tbAppPowerSum.TabIndex = 40;
            this.tbAppPowerSum.Text = "NaN";
            this.tbAppPowerSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbRctPowerSumUnit
            // 
            this.lbRctPowerSumUnit.AutoSize = true;
            this.lbRctPowerSumUnit.Location = new System.Drawing.Point(190, 42);
            this.lbRctPowerSumUnit.Name = "lbRctPowerSumUnit";
            this.lbRctPowerSumUnit.Size = new System.Drawing.Size(35, 13);
            this.lbRctPowerSumUnit.TabIndex = 39;
            this.lbRctPowerSumUnit.Text = "kVAR";
            // 
            // lbActPowerSumUnit
            // 
            this.lbActPowerSumUnit.AutoSize = true;
            this.lbActPowerSumUnit.Location = new System.Drawing.Point(190, 16);
            this.lbActPowerSumUnit.Name = "lbActPowerSumUnit";
            this.lbActPowerSumUnit.Size = new System.Drawing.Size(24, 13);
            this.lbActPowerSumUnit.TabIndex = 38;
            this.lbActPowerSumUnit.Text = "kW";
            // 
            // lbRctPowerSum
            // 
            this.lbRctPowerSum.AutoSize = true;
            this.lbRctPowerSum.Location = new System.Drawing.Point(4, 42);
            this.lbRctPowerSum.Name = "lbRctPowerSum";
            this.lbRctPowerSum.Size = new System.Drawing.Size(74, 13);
            this.lbRctPowerSum.TabIndex = 37;
            this.lbRctPowerSum.Text = "Reactive Sum";
            // 
            // lbActPowerSum
            // 
            this.lbActPowerSum.AutoSize = true;
            this.lbActPowerSum.Location = new System.Drawing.Point(17, 16);
            this.lbActPowerSum.Name = "lbActPowerSum";
            this.lbActPowerSum.Size = new System.Drawing.Size(61, 13);
            this.lbActPowerSum.TabIndex = 36;
            this.lbActPowerSum.Text = "Active Sum";
            // 
            // tbRctPowerSum
            // 
            this.tbRctPowerSum.Location = new System.Drawing.Point(84, 39);
            this.tbRctPowerSum.Name = "tbRctPowerSum";
            this.tbRctPowerSum.ReadOnly = true;
            this.tbRctPowerSum.Size = new System.Drawing.Size(100, 20);
            this.tbRctPowerSum.TabIndex = 35;
            this.tbRctPowerSum.Text = "NaN";
            this.tbRctPowerSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbActPowerSum
            // 
            this.tbActPowerSum.Location = new System.Drawing.Point(84, 13);
            this.tbActPowerSum.Name = "tbActPowerSum";
            this.tbActPowerSum.ReadOnly = true;
            this.tbActPowerSum.Size = new System.Drawing.Size(100, 20);
            this.tbActPowerSum.TabIndex = 34;
            this.tbActPowerSum.Text = "NaN";
            this.tbActPowerSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbVoltage
            // 
            this.gbVoltage.Controls.Add(this.lbVoltLNAvgUnit);
            this.gbVoltage.Controls.Add(this.lbVoltLLAvgUnit);
            this.gbVoltage.Controls.Add(this.lbVoltL3NUnit);
            this.gbVoltage.Controls.Add(this.lbVoltL3L1Unit);
            this.gbVoltage.Controls.Add(this.lbVoltLNAvg);
            this.gbVoltage.Controls.Add(this.lbVoltLLAvg);
            this.gbVoltage.Controls.Add(this.lbVoltL3N);
            this.gbVoltage.Controls.Add(this.lbVoltL3L1);
            this.gbVoltage.Controls.Add(this.tbVoltLNAvg);
            this.gbVoltage.Controls.Add(this.tbVoltLLAvg);
            this.gbVoltage.Controls.Add(this.tbVoltL3N);
            this.gbVoltage.Controls.Add(this.tbVoltL3L1);
            this.gbVoltage.Controls.Add(this.lbVoltL2NUnit);
            this.gbVoltage.Controls.Add(this.lbVoltL2L3Unit);
            this.gbVoltage.Controls.Add(this.lbVoltL1NUnit);
            this.gbVoltage.Controls.Add(this.lbVoltL1L2Unit);
            this.gbVoltage.Controls.Add(this.lbVoltL2N);
            this.gbVoltage.Controls.Add(this.lbVoltL2L3);
            this.gbVoltage.Controls.Add(this.lbVoltL1N);
            this.gbVoltage.Controls.Add(this.lbVoltL1L2);
            this.gbVoltage.Controls.Add(this.tbVoltL2N);
            this.gbVoltage.Controls.Add(this.tbVoltL2L3);
            this.gbVoltage.Controls.Add(this.tbVoltL1N);
            this.gbVoltage.Controls.Add(this.tbVoltL1L2);
            this.gbVoltage.Location = new System.Drawing.Point(3, 155);
            this.gbVoltage.Name = "gbVoltage";
            this.gbVoltage.Size = new System.Drawing.Size(480, 121);
            this.gbVoltage.TabIndex = 0;
            this.gbVoltage.TabStop = false;
            this.gbVoltage.Text = "Voltage";
            // 
            // lbVoltLNAvgUnit
            // 
            this.lbVoltLNAvgUnit.AutoSize = true;
            this.lbVoltLNAvgUnit.Location = new System.Drawing.Point(418, 94);
            this.lbVoltLNAvgUnit.Name = "lbVoltLNAvgUnit";
            this.lbVoltLNAvgUnit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltLNAvgUnit.TabIndex = 36;
            this.lbVoltLNAvgUnit.Text = "V";
            // 
            // lbVoltLLAvgUnit
            // 
            this.lbVoltLLAvgUnit.AutoSize = true;
            this.lbVoltLLAvgUnit.Location = new System.Drawing.Point(190, 94);
            this.lbVoltLLAvgUnit.Name = "lbVoltLLAvgUnit";
            this.lbVoltLLAvgUnit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltLLAvgUnit.TabIndex = 35;
            this.lbVoltLLAvgUnit.Text = "V";
            // 
            // lbVoltL3NUnit
            // 
            this.lbVoltL3NUnit.AutoSize = true;
            this.lbVoltL3NUnit.Location = new System.Drawing.Point(418, 68);
            this.lbVoltL3NUnit.Name = "lbVoltL3NUnit";
            this.lbVoltL3NUnit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL3NUnit.TabIndex = 34;
            this.lbVoltL3NUnit.Text = "V";
            // 
            // lbVoltL3L1Unit
            // 
            this.lbVoltL3L1Unit.AutoSize = true;
            this.lbVoltL3L1Unit.Location = new System.Drawing.Point(190, 68);
            this.lbVoltL3L1Unit.Name = "lbVoltL3L1Unit";
            this.lbVoltL3L1Unit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL3L1Unit.TabIndex = 33;
            this.lbVoltL3L1Unit.Text = "V";
            // 
            // lbVoltLNAvg
            // 
            this.lbVoltLNAvg.AutoSize = true;
            this.lbVoltLNAvg.Location = new System.Drawing.Point(259, 94);
            this.lbVoltLNAvg.Name = "lbVoltLNAvg";
            this.lbVoltLNAvg.Size = new System.Drawing.Size(52, 13);
            this.lbVoltLNAvg.TabIndex = 32;
            this.lbVoltLNAvg.Text = "L - N Avg";
            // 
            // lbVoltLLAvg
            // 
            this.lbVoltLLAvg.AutoSize = true;
            this.lbVoltLLAvg.Location = new System.Drawing.Point(32, 94);
            this.lbVoltLLAvg.Name = "lbVoltLLAvg";
            this.lbVoltLLAvg.Size = new System.Drawing.Size(50, 13);
            this.lbVoltLLAvg.TabIndex = 31;
            this.lbVoltLLAvg.Text = "L - L Avg";
            // 
            // lbVoltL3N
            // 
            this.lbVoltL3N.AutoSize = true;
            this.lbVoltL3N.Location = new System.Drawing.Point(260, 68);
            this.lbVoltL3N.Name = "lbVoltL3N";
            this.lbVoltL3N.Size = new System.Drawing.Size(36, 13);
            this.lbVoltL3N.TabIndex = 30;
            this.lbVoltL3N.Text = "L3 - N";
            // 
            // lbVoltL3L1
            // 
            this.lbVoltL3L1.AutoSize = true;
            this.lbVoltL3L1.Location = new System.Drawing.Point(32, 68);
            this.lbVoltL3L1.Name = "lbVoltL3L1";
            this.lbVoltL3L1.Size = new System.Drawing.Size(40, 13);
            this.lbVoltL3L1.TabIndex = 29;
            this.lbVoltL3L1.Text = "L3 - L1";
            // 
            // tbVoltLNAvg
            // 
            this.tbVoltLNAvg.Location = new System.Drawing.Point(312, 91);
            this.tbVoltLNAvg.Name = "tbVoltLNAvg";
            this.tbVoltLNAvg.ReadOnly = true;
            this.tbVoltLNAvg.Size = new System.Drawing.Size(100, 20);
            this.tbVoltLNAvg.TabIndex = 28;
            this.tbVoltLNAvg.Text = "NaN";
            this.tbVoltLNAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltLLAvg
            // 
            this.tbVoltLLAvg.Location = new System.Drawing.Point(84, 91);
            this.tbVoltLLAvg.Name = "tbVoltLLAvg";
            this.tbVoltLLAvg.ReadOnly = true;
            this.tbVoltLLAvg.Size = new System.Drawing.Size(100, 20);
            this.tbVoltLLAvg.TabIndex = 27;
            this.tbVoltLLAvg.Text = "NaN";
            this.tbVoltLLAvg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltL3N
            // 
            this.tbVoltL3N.Location = new System.Drawing.Point(312, 65);
            this.tbVoltL3N.Name = "tbVoltL3N";
            this.tbVoltL3N.ReadOnly = true;
            this.tbVoltL3N.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL3N.TabIndex = 26;
            this.tbVoltL3N.Text = "NaN";
            this.tbVoltL3N.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltL3L1
            // 
            this.tbVoltL3L1.Location = new System.Drawing.Point(84, 65);
            this.tbVoltL3L1.Name = "tbVoltL3L1";
            this.tbVoltL3L1.ReadOnly = true;
            this.tbVoltL3L1.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL3L1.TabIndex = 25;
            this.tbVoltL3L1.Text = "NaN";
            this.tbVoltL3L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbVoltL2NUnit
            // 
            this.lbVoltL2NUnit.AutoSize = true;
            this.lbVoltL2NUnit.Location = new System.Drawing.Point(418, 42);
            this.lbVoltL2NUnit.Name = "lbVoltL2NUnit";
            this.lbVoltL2NUnit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL2NUnit.TabIndex = 24;
            this.lbVoltL2NUnit.Text = "V";
            // 
            // lbVoltL2L3Unit
            // 
            this.lbVoltL2L3Unit.AutoSize = true;
            this.lbVoltL2L3Unit.Location = new System.Drawing.Point(190, 42);
            this.lbVoltL2L3Unit.Name = "lbVoltL2L3Unit";
            this.lbVoltL2L3Unit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL2L3Unit.TabIndex = 23;
            this.lbVoltL2L3Unit.Text = "V";
            // 
            // lbVoltL1NUnit
            // 
            this.lbVoltL1NUnit.AutoSize = true;
            this.lbVoltL1NUnit.Location = new System.Drawing.Point(418, 16);
            this.lbVoltL1NUnit.Name = "lbVoltL1NUnit";
            this.lbVoltL1NUnit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL1NUnit.TabIndex = 22;
            this.lbVoltL1NUnit.Text = "V";
            // 
            // lbVoltL1L2Unit
            // 
            this.lbVoltL1L2Unit.AutoSize = true;
            this.lbVoltL1L2Unit.Location = new System.Drawing.Point(190, 16);
            this.lbVoltL1L2Unit.Name = "lbVoltL1L2Unit";
            this.lbVoltL1L2Unit.Size = new System.Drawing.Size(14, 13);
            this.lbVoltL1L2Unit.TabIndex = 21;
            this.lbVoltL1L2Unit.Text = "V";
            // 
            // lbVoltL2N
            // 
            this.lbVoltL2N.AutoSize = true;
            this.lbVoltL2N.Location = new System.Drawing.Point(259, 42);
            this.lbVoltL2N.Name = "lbVoltL2N";
            this.lbVoltL2N.Size = new System.Drawing.Size(36, 13);
            this.lbVoltL2N.TabIndex = 20;
            this.lbVoltL2N.Text = "L2 - N";
            // 
            // lbVoltL2L3
            // 
            this.lbVoltL2L3.AutoSize = true;
            this.lbVoltL2L3.Location = new System.Drawing.Point(32, 42);
            this.lbVoltL2L3.Name = "lbVoltL2L3";
            this.lbVoltL2L3.Size = new System.Drawing.Size(40, 13);
            this.lbVoltL2L3.TabIndex = 19;
            this.lbVoltL2L3.Text = "L2 - L3";
            // 
            // lbVoltL1N
            // 
            this.lbVoltL1N.AutoSize = true;
            this.lbVoltL1N.Location = new System.Drawing.Point(260, 16);
            this.lbVoltL1N.Name = "lbVoltL1N";
            this.lbVoltL1N.Size = new System.Drawing.Size(36, 13);
            this.lbVoltL1N.TabIndex = 18;
            this.lbVoltL1N.Text = "L1 - N";
            // 
            // lbVoltL1L2
            // 
            this.lbVoltL1L2.AutoSize = true;
            this.lbVoltL1L2.Location = new System.Drawing.Point(32, 16);
            this.lbVoltL1L2.Name = "lbVoltL1L2";
            this.lbVoltL1L2.Size = new System.Drawing.Size(40, 13);
            this.lbVoltL1L2.TabIndex = 17;
            this.lbVoltL1L2.Text = "L1 - L2";
            // 
            // tbVoltL2N
            // 
            this.tbVoltL2N.Location = new System.Drawing.Point(312, 39);
            this.tbVoltL2N.Name = "tbVoltL2N";
            this.tbVoltL2N.ReadOnly = true;
            this.tbVoltL2N.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL2N.TabIndex = 16;
            this.tbVoltL2N.Text = "NaN";
            this.tbVoltL2N.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltL2L3
            // 
            this.tbVoltL2L3.Location = new System.Drawing.Point(84, 39);
            this.tbVoltL2L3.Name = "tbVoltL2L3";
            this.tbVoltL2L3.ReadOnly = true;
            this.tbVoltL2L3.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL2L3.TabIndex = 15;
            this.tbVoltL2L3.Text = "NaN";
            this.tbVoltL2L3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltL1N
            // 
            this.tbVoltL1N.Location = new System.Drawing.Point(312, 13);
            this.tbVoltL1N.Name = "tbVoltL1N";
            this.tbVoltL1N.ReadOnly = true;
            this.tbVoltL1N.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL1N.TabIndex = 14;
            this.tbVoltL1N.Text = "NaN";
            this.tbVoltL1N.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbVoltL1L2
            // 
            this.tbVoltL1L2.Location = new System.Drawing.Point(84, 13);
            this.tbVoltL1L2.Name = "tbVoltL1L2";
            this.tbVoltL1L2.ReadOnly = true;
            this.tbVoltL1L2.Size = new System.Drawing.Size(100, 20);
            this.tbVoltL1L2.TabIndex = 13;
            this.tbVoltL1L2.Text = "NaN";
            this.tbVoltL1L2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPageMeterStatus
            // 
            this.tabPageMeterStatus.Controls.Add(this.pbWireConnectPic);
            this.tabPageMeterStatus.Controls.Add(this.lbMeterRunningTime);
            this.tabPageMeterStatus.Controls.Add(this.lbMeterDT);
            this.tabPageMeterStatus.Controls.Add(this.label9);
            this.tabPageMeterStatus.Controls.Add(this.label8);
            this.tabPageMeterStatus.Controls.Add(this.groupBox10);
            this.tabPageMeterStatus.Controls.Add(this.groupBox9);
            this.tabPageMeterStatus.Controls.Add(this.gbDigitalInput);
            this.tabPageMeterStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageMeterStatus.Name = "tabPageMeterStatus";
            this.tabPageMeterStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMeterStatus.Size = new System.Drawing.Size(486, 411);
            this.tabPageMeterStatus.TabIndex = 3;
            this.tabPageMeterStatus.Text = "Meter Status";
            this.tabPageMeterStatus.UseVisualStyleBackColor = true;
            this.tabPageMeterStatus.Enter += new System.EventHandler(tabPageMeterStatus_Enter);
            // 
            // pbWireConnectPic
            // 
            this.pbWireConnectPic.Location = new System.Drawing.Point(323, 107);
            this.pbWireConnectPic.Name = "pbWireConnectPic";
            this.pbWireConnectPic.Size = new System.Drawing.Size(160, 120);
            this.pbWireConnectPic.TabIndex = 7;
            this.pbWireConnectPic.TabStop = false;
            // 
            // lbMeterRunningTime
            // 
            this.lbMeterRunningTime.AutoSize = true;
            this.lbMeterRunningTime.Location = new System.Drawing.Point(348, 350);
            this.lbMeterRunningTime.Name = "lbMeterRunningTime";
            this.lbMeterRunningTime.Size = new System.Drawing.Size(0, 13);
            this.lbMeterRunningTime.TabIndex = 6;
            // 
            // lbMeterDT
            // 
            this.lbMeterDT.AutoSize = true;
            this.lbMeterDT.Location = new System.Drawing.Point(120, 350);
            this.lbMeterDT.Name = "lbMeterDT";
            this.lbMeterDT.Size = new System.Drawing.Size(0, 13);
            this.lbMeterDT.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(272, 350);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Runing Time:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 350);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Meter Date Time:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tbCTSecondary);
            this.groupBox10.Controls.Add(this.lbCTSecondary);
            this.groupBox10.Controls.Add(this.tbVTSecondary);
            this.groupBox10.Controls.Add(this.lbVTSecondary);
            this.groupBox10.Controls.Add(this.tbVTNum);
            this.groupBox10.Controls.Add(this.lbVTNum);
            this.groupBox10.Controls.Add(this.tbCTPrimary);
            this.groupBox10.Controls.Add(this.lbCTPrimary);
            this.groupBox10.Controls.Add(this.tbVTPrimary);
            this.groupBox10.Controls.Add(this.lbVTPrimary);
            this.groupBox10.Controls.Add(this.tbCTNum);
            this.groupBox10.Controls.Add(this.lbCTNum);
            this.groupBox10.Controls.Add(this.tbNominalFreq);
            this.groupBox10.Controls.Add(this.lbNominalFreq);
            this.groupBox10.Controls.Add(this.tbVTConnType);
            this.groupBox10.Controls.Add(this.lbVTConnType);
            this.groupBox10.Controls.Add(this.tbSystemType);
            this.groupBox10.Controls.Add(this.lbSystemType);
            this.groupBox10.Location = new System.Drawing.Point(3, 233);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(480, 100);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Wire Connection";
            // 
            // tbCTSecondary
            // 
            this.tbCTSecondary.Location = new System.Drawing.Point(398, 71);
            this.tbCTSecondary.Name = "tbCTSecondary";
            this.tbCTSecondary.ReadOnly = true;
            this.tbCTSecondary.Size = new System.Drawing.Size(79, 20);
            this.tbCTSecondary.TabIndex = 19;
            // 
            // lbCTSecondary
            // 
            this.lbCTSecondary.AutoSize = true;
            this.lbCTSecondary.Location = new System.Drawing.Point(319, 74);
            this.lbCTSecondary.Name = "lbCTSecondary";
            this.lbCTSecondary.Size = new System.Drawing.Size(78, 13);
            this.lbCTSecondary.TabIndex = 18;
            this.lbCTSecondary.Text = "CT Secondary:";
            // 
            // tbVTSecondary
            // 
            this.tbVTSecondary.Location = new System.Drawing.Point(398, 45);
            this.tbVTSecondary.Name = "tbVTSecondary";
            this.tbVTSecondary.ReadOnly = true;
            this.tbVTSecondary.Size = new System.Drawing.Size(79, 20);
            this.tbVTSecondary.TabIndex = 17;
            // 
            // lbVTSecondary
            // 
            this.lbVTSecondary.AutoSize = true;
            this.lbVTSecondary.Location = new System.Drawing.Point(319, 48);
            this.lbVTSecondary.Name = "lbVTSecondary";
            this.lbVTSecondary.Size = new System.Drawing.Size(78, 13);
            this.lbVTSecondary.TabIndex = 16;
            this.lbVTSecondary.Text = "VT Secondary:";
            // 
            // tbVTNum
            // 
            this.tbVTNum.Location = new System.Drawing.Point(398, 19);
            this.tbVTNum.Name = "tbVTNum";
            this.tbVTNum.ReadOnly = true;
            this.tbVTNum.Size = new System.Drawing.Size(79, 20);
            this.tbVTNum.TabIndex = 15;
            // 
            // lbVTNum
            // 
            this.lbVTNum.AutoSize = true;
            this.lbVTNum.Location = new System.Drawing.Point(348, 22);
            this.lbVTNum.Name = "lbVTNum";
            this.lbVTNum.Size = new System.Drawing.Size(49, 13);
            this.lbVTNum.TabIndex = 14;
            this.lbVTNum.Text = "VT Num:";
            // 
            // tbCTPrimary
            // 
            this.tbCTPrimary.Location = new System.Drawing.Point(236, 67);
            this.tbCTPrimary.Name = "tbCTPrimary";
            this.tbCTPrimary.ReadOnly = true;
            this.tbCTPrimary.Size = new System.Drawing.Size(79, 20);
            this.tbCTPrimary.TabIndex = 13;
            // 
            // lbCTPrimary
            // 
            this.lbCTPrimary.AutoSize = true;
            this.lbCTPrimary.Location = new System.Drawing.Point(169, 74);
            this.lbCTPrimary.Name = "lbCTPrimary";
            this.lbCTPrimary.Size = new System.Drawing.Size(61, 13);
            this.lbCTPrimary.TabIndex = 12;
            this.lbCTPrimary.Text = "CT Primary:";
            // 
            // tbVTPrimary
            // 
            this.tbVTPrimary.Location = new System.Drawing.Point(236, 41);
            this.tbVTPrimary.Name = "tbVTPrimary";
            this.tbVTPrimary.ReadOnly = true;
            this.tbVTPrimary.Size = new System.Drawing.Size(79, 20);
            this.tbVTPrimary.TabIndex = 11;
            // 
            // lbVTPrimary
            // 
            this.lbVTPrimary.AutoSize = true;
            this.lbVTPrimary.Location = new System.Drawing.Point(169, 48);
            this.lbVTPrimary.Name = "lbVTPrimary";
            this.lbVTPrimary.Size = new System.Drawing.Size(61, 13);
            this.lbVTPrimary.TabIndex = 10;
            this.lbVTPrimary.Text = "VT Primary:";
            // 
            // tbCTNum
            // 
            this.tbCTNum.Location = new System.Drawing.Point(236, 15);
            this.tbCTNum.Name = "tbCTNum";
            this.tbCTNum.ReadOnly = true;
            this.tbCTNum.Size = new System.Drawing.Size(79, 20);
            this.tbCTNum.TabIndex = 9;
            // 
            // lbCTNum
            // 
            this.lbCTNum.AutoSize = true;
            this.lbCTNum.Location = new System.Drawing.Point(169, 22);
            this.lbCTNum.Name = "lbCTNum";
            this.lbCTNum.Size = new System.Drawing.Size(49, 13);
            this.lbCTNum.TabIndex = 8;
            this.lbCTNum.Text = "CT Num:";
            // 
            // tbNominalFreq
            // 
            this.tbNominalFreq.Location = new System.Drawing.Point(85, 71);
            this.tbNominalFreq.Name = "tbNominalFreq";
            this.tbNominalFreq.ReadOnly = true;
            this.tbNominalFreq.Size = new System.Drawing.Size(79, 20);
            this.tbNominalFreq.TabIndex = 7;
            // 
            // lbNominalFreq
            // 
            this.lbNominalFreq.AutoSize = true;
            this.lbNominalFreq.Location = new System.Drawing.Point(6, 74);
            this.lbNominalFreq.Name = "lbNominalFreq";
            this.lbNominalFreq.Size = new System.Drawing.Size(72, 13);
            this.lbNominalFreq.TabIndex = 6;
            this.lbNominalFreq.Text = "Nominal Freq:";
            // 
            // tbVTConnType
            // 
            this.tbVTConnType.Location = new System.Drawing.Point(85, 45);
            this.tbVTConnType.Name = "tbVTConnType";
            this.tbVTConnType.ReadOnly = true;
            this.tbVTConnType.Size = new System.Drawing.Size(79, 20);
            this.tbVTConnType.TabIndex = 5;
            // 
            // lbVTConnType
            // 
            this.lbVTConnType.AutoSize = true;
            this.lbVTConnType.Location = new System.Drawing.Point(6, 48);
            this.lbVTConnType.Name = "lbVTConnType";
            this.lbVTConnType.Size = new System.Drawing.Size(79, 13);
            this.lbVTConnType.TabIndex = 4;
            this.lbVTConnType.Text = "VT Conn Type:";
            // 
            // tbSystemType
            // 
            this.tbSystemType.Location = new System.Drawing.Point(85, 19);
            this.tbSystemType.Name = "tbSystemType";
            this.tbSystemType.ReadOnly = true;
            this.tbSystemType.Size = new System.Drawing.Size(79, 20);
            this.tbSystemType.TabIndex = 3;
            // 
            // lbSystemType
            // 
            this.lbSystemType.AutoSize = true;
            this.lbSystemType.Location = new System.Drawing.Point(6, 22);
            this.lbSystemType.Name = "lbSystemType";
            this.lbSystemType.Size = new System.Drawing.Size(71, 13);
            this.lbSystemType.TabIndex = 2;
            this.lbSystemType.Text = "System Type:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbAlarmUnAck);
            this.groupBox9.Controls.Add(this.cbAlarmAck);
            this.groupBox9.Controls.Add(this.cbEnable);
            this.groupBox9.Controls.Add(this.cbDisable);
            this.groupBox9.Controls.Add(this.lbAlmLastValueUnit);
            this.groupBox9.Controls.Add(this.lbPkUpSetPointUnit);
            this.groupBox9.Controls.Add(this.lbLastDTValue);
            this.groupBox9.Controls.Add(this.lbAlmLastDT);
            this.groupBox9.Controls.Add(this.tbAlmLastValue);
            this.groupBox9.Controls.Add(this.lbAlmLastValue);
            this.groupBox9.Controls.Add(this.pbAlarmPic);
            this.groupBox9.Controls.Add(this.tbPkUpSetPoint);
            this.groupBox9.Controls.Add(this.lbPkUpSetPoint);
            this.groupBox9.Controls.Add(this.lbAlarmMode);
            this.groupBox9.Location = new System.Drawing.Point(3, 99);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(315, 128);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Power Alarm";
            // 
            // cbAlarmUnAck
            // 
            this.cbAlarmUnAck.AutoSize = true;
            this.cbAlarmUnAck.Enabled = false;
            this.cbAlarmUnAck.Location = new System.Drawing.Point(255, 19);
            this.cbAlarmUnAck.Name = "cbAlarmUnAck";
            this.cbAlarmUnAck.Size = new System.Drawing.Size(59, 17);
            this.cbAlarmUnAck.TabIndex = 24;
            this.cbAlarmUnAck.Text = "UnAck";
            this.cbAlarmUnAck.UseVisualStyleBackColor = true;
            // 
            // cbAlarmAck
            // 
            this.cbAlarmAck.AutoSize = true;
            this.cbAlarmAck.Checked = true;
            this.cbAlarmAck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAlarmAck.Enabled = false;
            this.cbAlarmAck.Location = new System.Drawing.Point(210, 19);
            this.cbAlarmAck.Name = "cbAlarmAck";
            this.cbAlarmAck.Size = new System.Drawing.Size(45, 17);
            this.cbAlarmAck.TabIndex = 23;
            this.cbAlarmAck.Text = "Ack";
            this.cbAlarmAck.UseVisualStyleBackColor = true;
            // 
            // cbEnable
            // 
            this.cbEnable.AutoSize = true;
            this.cbEnable.Enabled = false;
            this.cbEnable.Location = new System.Drawing.Point(140, 19);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Size = new System.Drawing.Size(59, 17);
            this.cbEnable.TabIndex = 22;
            this.cbEnable.Text = "Enable";
            this.cbEnable.UseVisualStyleBackColor = true;
            // 
            // cbDisable
            // 
            this.cbDisable.AutoSize = true;
            this.cbDisable.Checked = true;
            this.cbDisable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisable.Enabled = false;
            this.cbDisable.Location = new System.Drawing.Point(75, 19);
            this.cbDisable.Name = "cbDisable";
            this.cbDisable.Size = new System.Drawing.Size(61, 17);
            this.cbDisable.TabIndex = 21;
            this.cbDisable.Text = "Disable";
            this.cbDisable.UseVisualStyleBackColor = true;
            // 
            // lbAlmLastValueUnit
            // 
            this.lbAlmLastValueUnit.AutoSize = true;
            this.lbAlmLastValueUnit.Location = new System.Drawing.Point(193, 69);
            this.lbAlmLastValueUnit.Name = "lbAlmLastValueUnit";
            this.lbAlmLastValueUnit.Size = new System.Drawing.Size(24, 13);
            this.lbAlmLastValueUnit.TabIndex = 20;
            this.lbAlmLastValueUnit.Text = "kW";
            // 
            // lbPkUpSetPointUnit
            // 
            this.lbPkUpSetPointUnit.AutoSize = true;
            this.lbPkUpSetPointUnit.Location = new System.Drawing.Point(193, 43);
            this.lbPkUpSetPointUnit.Name = "lbPkUpSetPointUnit";
            this.lbPkUpSetPointUnit.Size = new System.Drawing.Size(24, 13);
            this.lbPkUpSetPointUnit.TabIndex = 19;
            this.lbPkUpSetPointUnit.Text = "kW";
            // 
            // lbLastDTValue
            // 
            this.lbLastDTValue.AutoSize = true;
            this.lbLastDTValue.Location = new System.Drawing.Point(97, 95);
            this.lbLastDTValue.Name = "lbLastDTValue";
            this.lbLastDTValue.Size = new System.Drawing.Size(0, 13);
            this.lbLastDTValue.TabIndex = 16;
            // 
            // lbAlmLastDT
            // 
            this.lbAlmLastDT.AutoSize = true;
            this.lbAlmLastDT.Location = new System.Drawing.Point(9, 95);
            this.lbAlmLastDT.Name = "lbAlmLastDT";
            this.lbAlmLastDT.Size = new System.Drawing.Size(82, 13);
            this.lbAlmLastDT.TabIndex = 15;
            this.lbAlmLastDT.Text = "Last Date Time:";
            // 
            // tbAlmLastValue
            // 
            this.tbAlmLastValue.Location = new System.Drawing.Point(101, 66);
            this.tbAlmLastValue.Name = "tbAlmLastValue";
            this.tbAlmLastValue.ReadOnly = true;
            this.tbAlmLastValue.Size = new System.Drawing.Size(86, 20);
            this.tbAlmLastValue.TabIndex = 14;
            this.tbAlmLastValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbAlmLastValue
            // 
            this.lbAlmLastValue.AutoSize = true;
            this.lbAlmLastValue.Location = new System.Drawing.Point(9, 69);
            this.lbAlmLastValue.Name = "lbAlmLastValue";
            this.lbAlmLastValue.Size = new System.Drawing.Size(60, 13);
            this.lbAlmLastValue.TabIndex = 13;
            this.lbAlmLastValue.Text = "Last Value:";
            // 
            // pbAlarmPic
            // 
            this.pbAlarmPic.Location = new System.Drawing.Point(223, 40);
            this.pbAlarmPic.Name = "pbAlarmPic";
            this.pbAlarmPic.Size = new System.Drawing.Size(80, 80);
            this.pbAlarmPic.TabIndex = 11;
            this.pbAlarmPic.TabStop = false;
            // 
            // tbPkUpSetPoint
            // 
            this.tbPkUpSetPoint.Location = new System.Drawing.Point(101, 40);
            this.tbPkUpSetPoint.Name = "tbPkUpSetPoint";
            this.tbPkUpSetPoint.ReadOnly = true;
            this.tbPkUpSetPoint.Size = new System.Drawing.Size(86, 20);
            this.tbPkUpSetPoint.TabIndex = 10;
            this.tbPkUpSetPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbPkUpSetPoint
            // 
            this.lbPkUpSetPoint.AutoSize = true;
            this.lbPkUpSetPoint.Location = new System.Drawing.Point(9, 43);
            this.lbPkUpSetPoint.Name = "lbPkUpSetPoint";
            this.lbPkUpSetPoint.Size = new System.Drawing.Size(86, 13);
            this.lbPkUpSetPoint.TabIndex = 9;
            this.lbPkUpSetPoint.Text = "Pickup SetPoint:";
            // 
            // lbAlarmMode
            // 
            this.lbAlarmMode.AutoSize = true;
            this.lbAlarmMode.Location = new System.Drawing.Point(9, 20);
            this.lbAlarmMode.Name = "lbAlarmMode";
            this.lbAlarmMode.Size = new System.Drawing.Size(69, 13);
            this.lbAlarmMode.TabIndex = 0;
            this.lbAlarmMode.Text = "Alarm Status:";
            // 
            // gbDigitalInput
            // 
            this.gbDigitalInput.AutoSize = true;
            this.gbDigitalInput.Controls.Add(this.cbDIClose);
            this.gbDigitalInput.Controls.Add(this.cbDIOpen);
            this.gbDigitalInput.Controls.Add(this.lbStatus);
            this.gbDigitalInput.Controls.Add(this.tbPulseConstant);
            this.gbDigitalInput.Controls.Add(this.lbPulseConstant);
            this.gbDigitalInput.Controls.Add(this.tbCtrlMode);
            this.gbDigitalInput.Controls.Add(this.lbCtrlMode);
            this.gbDigitalInput.Location = new System.Drawing.Point(3, 6);
            this.gbDigitalInput.Name = "gbDigitalInput";
            this.gbDigitalInput.Size = new System.Drawing.Size(480, 92);
            this.gbDigitalInput.TabIndex = 0;
            this.gbDigitalInput.TabStop = false;
            this.gbDigitalInput.Text = "Digital Input";
            // 
            // cbDIClose
            // 
            this.cbDIClose.AutoSize = true;
            this.cbDIClose.Enabled = false;
            this.cbDIClose.Location = new System.Drawing.Point(251, 56);
            this.cbDIClose.Name = "cbDIClose";
            this.cbDIClose.Size = new System.Drawing.Size(52, 17);
            this.cbDIClose.TabIndex = 24;
            this.cbDIClose.Text = "Close";
            this.cbDIClose.UseVisualStyleBackColor = true;
            // 
            // cbDIOpen
            // 
            this.cbDIOpen.AutoSize = true;
            this.cbDIOpen.Checked = true;
            this.cbDIOpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDIOpen.Enabled = false;
            this.cbDIOpen.Location = new System.Drawing.Point(186, 56);
            this.cbDIOpen.Name = "cbDIOpen";
            this.cbDIOpen.Size = new System.Drawing.Size(52, 17);
            this.cbDIOpen.TabIndex = 23;
            this.cbDIOpen.Text = "Open";
            this.cbDIOpen.UseVisualStyleBackColor = true;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(140, 57);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(40, 13);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.Text = "Status:";
            // 
            // tbPulseConstant
            // 
            this.tbPulseConstant.Location = new System.Drawing.Point(311, 17);
            this.tbPulseConstant.Name = "tbPulseConstant";
            this.tbPulseConstant.ReadOnly = true;
            this.tbPulseConstant.Size = new System.Drawing.Size(107, 20);
            this.tbPulseConstant.TabIndex = 3;
            // 
            // lbPulseConstant
            // 
            this.lbPulseConstant.AutoSize = true;
            this.lbPulseConstant.Location = new System.Drawing.Point(225, 20);
            this.lbPulseConstant.Name = "lbPulseConstant";
            this.lbPulseConstant.Size = new System.Drawing.Size(81, 13);
            this.lbPulseConstant.TabIndex = 2;
            this.lbPulseConstant.Text = "Pulse Constant:";
            // 
            // tbCtrlMode
            // 
            this.tbCtrlMode.Location = new System.Drawing.Point(101, 17);
            this.tbCtrlMode.Name = "tbCtrlMode";
            this.tbCtrlMode.ReadOnly = true;
            this.tbCtrlMode.Size = new System.Drawing.Size(107, 20);
            this.tbCtrlMode.TabIndex = 1;
            // 
            // lbCtrlMode
            // 
            this.lbCtrlMode.AutoSize = true;
            this.lbCtrlMode.Location = new System.Drawing.Point(22, 20);
            this.lbCtrlMode.Name = "lbCtrlMode";
            this.lbCtrlMode.Size = new System.Drawing.Size(73, 13);
            this.lbCtrlMode.TabIndex = 0;
            this.lbCtrlMode.Text = "Control Mode:";
            // 
            // tabPageMeterConfig
            // 
            this.tabPageMeterConfig.Controls.Add(this.groupBox15);
            this.tabPageMeterConfig.Controls.Add(this.groupBox14);
            this.tabPageMeterConfig.Controls.Add(this.groupBox13);
            this.tabPageMeterConfig.Controls.Add(this.groupBox12);
            this.tabPageMeterConfig.Controls.Add(this.groupBox8);
            this.tabPageMeterConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageMeterConfig.Name = "tabPageMeterConfig";
            this.tabPageMeterConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMeterConfig.Size = new System.Drawing.Size(486, 411);
            this.tabPageMeterConfig.TabIndex = 4;
            this.tabPageMeterConfig.Text = "Meter Config";
            this.tabPageMeterConfig.UseVisualStyleBackColor = true;
            this.tabPageMeterConfig.Enter += new System.EventHandler(tabPageMeterConfig_Enter);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label22);
            this.groupBox15.Controls.Add(this.dtTimePicker);
            this.groupBox15.Controls.Add(this.btnSystemSync);
            this.groupBox15.Controls.Add(this.btnDateTime);
            this.groupBox15.Controls.Add(this.label21);
            this.groupBox15.Controls.Add(this.dtDatePicker);
            this.groupBox15.Location = new System.Drawing.Point(4, 346);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(476, 44);
            this.groupBox15.TabIndex = 5;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Set Date Time";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(144, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 13);
            this.label22.TabIndex = 39;
            this.label22.Text = "Time:";
            // 
            // dtTimePicker
            // 
            this.dtTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtTimePicker.Location = new System.Drawing.Point(183, 16);
            this.dtTimePicker.Name = "dtTimePicker";
            this.dtTimePicker.ShowUpDown = true;
            this.dtTimePicker.Size = new System.Drawing.Size(84, 20);
            this.dtTimePicker.TabIndex = 38;
            // 
            // btnSystemSync
            // 
            this.btnSystemSync.Location = new System.Drawing.Point(374, 15);
            this.btnSystemSync.Name = "btnSystemSync";
            this.btnSystemSync.Size = new System.Drawing.Size(96, 23);
            this.btnSystemSync.TabIndex = 37;
            this.btnSystemSync.Text = "System Sync";
            this.btnSystemSync.UseVisualStyleBackColor = true;
            this.btnSystemSync.Click += new System.EventHandler(btnSystemSync_Click);
            // 
            // btnDateTime
            // 
            this.btnDateTime.Location = new System.Drawing.Point(300, 15);
            this.btnDateTime.Name = "btnDateTime";
            this.btnDateTime.Size = new System.Drawing.Size(56, 23);
            this.btnDateTime.TabIndex = 36;
            this.btnDateTime.Text = "Send";
            this.btnDateTime.UseVisualStyleBackColor = true;
            this.btnDateTime.Click += new System.EventHandler(btnDateTime_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(33, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Date:";
            // 
            // dtDatePicker
            // 
            this.dtDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatePicker.Location = new System.Drawing.Point(46, 16);
            this.dtDatePicker.Name = "dtDatePicker";
            this.dtDatePicker.Size = new System.Drawing.Size(84, 20);
            this.dtDatePicker.TabIndex = 1;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.btnMultiTariffMode);
            this.groupBox14.Controls.Add(this.cbMultiTariffMode);
            this.groupBox14.Controls.Add(this.lbMultiTariffMode);
            this.groupBox14.Location = new System.Drawing.Point(3, 293);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(477, 50);
            this.groupBox14.TabIndex = 4;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Set Multi-Tariff";
            // 
            // btnMultiTariffMode
            // 
            this.btnMultiTariffMode.Location = new System.Drawing.Point(239, 17);
            this.btnMultiTariffMode.Name = "btnMultiTariffMode";
            this.btnMultiTariffMode.Size = new System.Drawing.Size(51, 23);
            this.btnMultiTariffMode.TabIndex = 35;
            this.btnMultiTariffMode.Text = "Send";
            this.btnMultiTariffMode.UseVisualStyleBackColor = true;
            this.btnMultiTariffMode.Click += new System.EventHandler(btnMultiTariffMode_Click);
            // 
            // cbMultiTariffMode
            // 
            this.cbMultiTariffMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMultiTariffMode.FormattingEnabled = true;
            this.cbMultiTariffMode.Items.AddRange(new object[] {
            "Disable",
            "Tariff A",
            "Tariff B",
            "Tariff C",
            "Tariff D"});
            this.cbMultiTariffMode.Location = new System.Drawing.Point(102, 17);
            this.cbMultiTariffMode.Name = "cbMultiTariffMode";
            this.cbMultiTariffMode.Size = new System.Drawing.Size(130, 21);
            this.cbMultiTariffMode.TabIndex = 3;
            // 
            // lbMultiTariffMode
            // 
            this.lbMultiTariffMode.AutoSize = true;
            this.lbMultiTariffMode.Location = new System.Drawing.Point(7, 20);
            this.lbMultiTariffMode.Name = "lbMultiTariffMode";
            this.lbMultiTariffMode.Size = new System.Drawing.Size(89, 13);
            this.lbMultiTariffMode.TabIndex = 0;
            this.lbMultiTariffMode.Text = "Multi-Traiff Mode:";
            // 
            // groupBox13
            // 
            this.groupBox13.AutoSize = true;
            this.groupBox13.Controls.Add(this.label10);
            this.groupBox13.Controls.Add(this.btnAckAlarm);
            this.groupBox13.Controls.Add(this.btnAlarmSet);
            this.groupBox13.Controls.Add(this.numAlmPkUpSetPoint);
            this.groupBox13.Controls.Add(this.lbAlarmPkUpSetPoint);
            this.groupBox13.Controls.Add(this.cbPowerAlarmMode);
            this.groupBox13.Controls.Add(this.lbPowerAlarm);
            this.groupBox13.Location = new System.Drawing.Point(4, 234);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(476, 59);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Set Power Alarm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(289, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 36;
            this.label10.Text = "kW";
            // 
            // btnAckAlarm
            // 
            this.btnAckAlarm.Location = new System.Drawing.Point(395, 17);
            this.btnAckAlarm.Name = "btnAckAlarm";
            this.btnAckAlarm.Size = new System.Drawing.Size(75, 23);
            this.btnAckAlarm.TabIndex = 35;
            this.btnAckAlarm.Text = "AckAlarm";
            this.btnAckAlarm.UseVisualStyleBackColor = true;
            this.btnAckAlarm.Click += new System.EventHandler(btnAckAlarm_Click);
            // 
            // btnAlarmSet
            // 
            this.btnAlarmSet.Location = new System.Drawing.Point(319, 17);
            this.btnAlarmSet.Name = "btnAlarmSet";
            this.btnAlarmSet.Size = new System.Drawing.Size(70, 23);
            this.btnAlarmSet.TabIndex = 34;
            this.btnAlarmSet.Text = "Send";
            this.btnAlarmSet.UseVisualStyleBackColor = true;
            this.btnAlarmSet.Click += new System.EventHandler(btnAlarmSet_Click);
            // 
            // numAlmPkUpSetPoint
            // 
            this.numAlmPkUpSetPoint.Location = new System.Drawing.Point(212, 18);
            this.numAlmPkUpSetPoint.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numAlmPkUpSetPoint.Name = "numAlmPkUpSetPoint";
            this.numAlmPkUpSetPoint.Size = new System.Drawing.Size(71, 20);
            this.numAlmPkUpSetPoint.TabIndex = 29;
            this.numAlmPkUpSetPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbAlarmPkUpSetPoint
            // 
            this.lbAlarmPkUpSetPoint.AutoSize = true;
            this.lbAlarmPkUpSetPoint.Location = new System.Drawing.Point(124, 20);
            this.lbAlarmPkUpSetPoint.Name = "lbAlarmPkUpSetPoint";
            this.lbAlarmPkUpSetPoint.Size = new System.Drawing.Size(85, 13);
            this.lbAlarmPkUpSetPoint.TabIndex = 4;
            this.lbAlarmPkUpSetPoint.Text = "Pickup Setpoint:";
            // 
            // cbPowerAlarmMode
            // 
            this.cbPowerAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPowerAlarmMode.FormattingEnabled = true;
            this.cbPowerAlarmMode.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbPowerAlarmMode.Location = new System.Drawing.Point(47, 17);
            this.cbPowerAlarmMode.Name = "cbPowerAlarmMode";
            this.cbPowerAlarmMode.Size = new System.Drawing.Size(61, 21);
            this.cbPowerAlarmMode.TabIndex = 3;
            this.cbPowerAlarmMode.SelectedIndexChanged += new System.EventHandler(cbPowerAlarmMode_SelectedIndexChanged);
            // 
            // lbPowerAlarm
            // 
            this.lbPowerAlarm.AutoSize = true;
            this.lbPowerAlarm.Location = new System.Drawing.Point(5, 20);
            this.lbPowerAlarm.Name = "lbPowerAlarm";
            this.lbPowerAlarm.Size = new System.Drawing.Size(36, 13);
            this.lbPowerAlarm.TabIndex = 0;
            this.lbPowerAlarm.Text = "Alarm:";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label11);
            this.groupBox12.Controls.Add(this.cbDIStatus);
            this.groupBox12.Controls.Add(this.btnInputMetering);
            this.groupBox12.Controls.Add(this.lbPulseConst);
            this.groupBox12.Controls.Add(this.numPulseConst);
            this.groupBox12.Location = new System.Drawing.Point(4, 166);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(476, 61);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Set Digital Input Control Mode";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "Digital Inpt Status:";
            // 
            // cbDIStatus
            // 
            this.cbDIStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDIStatus.FormattingEnabled = true;
            this.cbDIStatus.Items.AddRange(new object[] {
            "Input Status",
            "Input Metering",
            "Partial Energy Reset"});
            this.cbDIStatus.Location = new System.Drawing.Point(101, 21);
            this.cbDIStatus.Name = "cbDIStatus";
            this.cbDIStatus.Size = new System.Drawing.Size(121, 21);
            this.cbDIStatus.TabIndex = 2;
            this.cbDIStatus.SelectedIndexChanged += new System.EventHandler(cbDIStatus_SelectedIndexChanged);
            // 
            // btnInputMetering
            // 
            this.btnInputMetering.Location = new System.Drawing.Point(386, 22);
            this.btnInputMetering.Name = "btnInputMetering";
            this.btnInputMetering.Size = new System.Drawing.Size(75, 23);
            this.btnInputMetering.TabIndex = 34;
            this.btnInputMetering.Text = "Send";
            this.btnInputMetering.UseVisualStyleBackColor = true;
            this.btnInputMetering.Click += new System.EventHandler(InputMeteringSet_Click);
            // 
            // lbPulseConst
            // 
            this.lbPulseConst.AutoSize = true;
            this.lbPulseConst.Location = new System.Drawing.Point(234, 27);
            this.lbPulseConst.Name = "lbPulseConst";
            this.lbPulseConst.Size = new System.Drawing.Size(66, 13);
            this.lbPulseConst.TabIndex = 30;
            this.lbPulseConst.Text = "Pulse Const:";
            // 
            // numPulseConst
            // 
            this.numPulseConst.Location = new System.Drawing.Point(300, 22);
            this.numPulseConst.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPulseConst.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulseConst.Name = "numPulseConst";
            this.numPulseConst.Size = new System.Drawing.Size(79, 20);
            this.numPulseConst.TabIndex = 29;
            this.numPulseConst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPulseConst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox8
            // 
            this.groupBox8.AutoSize = true;
            this.groupBox8.Controls.Add(this.cbVtSecondary);
            this.groupBox8.Controls.Add(this.cbCtSecondary);
            this.groupBox8.Controls.Add(this.WireCommand);
            this.groupBox8.Controls.Add(this.pbSetWirePic);
            this.groupBox8.Controls.Add(this.numCtPrimary);
            this.groupBox8.Controls.Add(this.numVtPrimary);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.cbNominalFreq);
            this.groupBox8.Controls.Add(this.lbNominalFreqency);
            this.groupBox8.Controls.Add(this.cbPwrSysConfig);
            this.groupBox8.Controls.Add(this.lbPwrSysConfig);
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(486, 159);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Set Wiring";
            // 
            // cbVtSecondary
            // 
            this.cbVtSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVtSecondary.FormattingEnabled = true;
            this.cbVtSecondary.Items.AddRange(new object[] {
            "100",
            "110",
            "115",
            "120"});
            this.cbVtSecondary.Location = new System.Drawing.Point(84, 48);
            this.cbVtSecondary.Name = "cbVtSecondary";
            this.cbVtSecondary.Size = new System.Drawing.Size(76, 21);
            this.cbVtSecondary.TabIndex = 34;
            // 
            // cbCtSecondary
            // 
            this.cbCtSecondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCtSecondary.FormattingEnabled = true;
            this.cbCtSecondary.Items.AddRange(new object[] {
            "1",
            "5"});
            this.cbCtSecondary.Location = new System.Drawing.Point(84, 72);
            this.cbCtSecondary.Name = "cbCtSecondary";
            this.cbCtSecondary.Size = new System.Drawing.Size(76, 21);
            this.cbCtSecondary.TabIndex = 33;
            // 
            // WireCommand
            // 
            this.WireCommand.Location = new System.Drawing.Point(239, 114);
            this.WireCommand.Name = "WireCommand";
            this.WireCommand.Size = new System.Drawing.Size(75, 23);
            this.WireCommand.TabIndex = 32;
            this.WireCommand.Text = "Send";
            this.WireCommand.UseVisualStyleBackColor = true;
            this.WireCommand.Click += new System.EventHandler(this.WireCommand_Click);
            // 
            // pbSetWirePic
            // 
            this.pbSetWirePic.Location = new System.Drawing.Point(320, 17);
            this.pbSetWirePic.Name = "pbSetWirePic";
            this.pbSetWirePic.Size = new System.Drawing.Size(160, 120);
            this.pbSetWirePic.TabIndex = 31;
            this.pbSetWirePic.TabStop = false;
            // 
            // numCtPrimary
            // 
            this.numCtPrimary.Location = new System.Drawing.Point(238, 74);
            this.numCtPrimary.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numCtPrimary.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCtPrimary.Name = "numCtPrimary";
            this.numCtPrimary.Size = new System.Drawing.Size(76, 20);
            this.numCtPrimary.TabIndex = 30;
            this.numCtPrimary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCtPrimary.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numVtPrimary
            // 
            this.numVtPrimary.Location = new System.Drawing.Point(238, 48);
            this.numVtPrimary.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numVtPrimary.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numVtPrimary.Name = "numVtPrimary";
            this.numVtPrimary.Size = new System.Drawing.Size(76, 20);
            this.numVtPrimary.TabIndex = 29;
            this.numVtPrimary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numVtPrimary.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(171, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "CT Primary:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(171, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "VT Primary:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "CT Secondary:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "VT Secondary:";
            // 
            // cbNominalFreq
            // 
            this.cbNominalFreq.FormattingEnabled = true;
            this.cbNominalFreq.Items.AddRange(new object[] {
            "50Hz",
            "60Hz"});
            this.cbNominalFreq.Location = new System.Drawing.Point(84, 114);
            this.cbNominalFreq.Name = "cbNominalFreq";
            this.cbNominalFreq.Size = new System.Drawing.Size(49, 21);
            this.cbNominalFreq.TabIndex = 3;
            // 
            // lbNominalFreqency
            // 
            this.lbNominalFreqency.AutoSize = true;
            this.lbNominalFreqency.Location = new System.Drawing.Point(6, 117);
            this.lbNominalFreqency.Name = "lbNominalFreqency";
            this.lbNominalFreqency.Size = new System.Drawing.Size(72, 13);
            this.lbNominalFreqency.TabIndex = 2;
            this.lbNominalFreqency.Text = "Nominal Freq:";
            // 
            // cbPwrSysConfig
            // 
            this.cbPwrSysConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPwrSysConfig.FormattingEnabled = true;
            this.cbPwrSysConfig.Items.AddRange(new object[] {
            "1Ph2W LN NoVT 1CT",
            "1Ph2W LL NoVT 1CT",
            "1Ph3W LLN NoVT 2CT",
            "1Ph4W multi L-N NoVT 2CT",
            "1Ph4W multi L-N NoVT 3CT",
            "3Ph3W NoVT 1CT",
            "3Ph3W NoVT 2CT",
            "3Ph3W NoVT 3CT",
            "3Ph3W 2VT 1CT",
            "3Ph3W 2VT 2CT",
            "3Ph3W 2VT 3CT",
            "3Ph4W NoVT 1CT",
            "3Ph4W NoVT 2CT",
            "3Ph4W NoVT 3CT",
            "3Ph4W 3VT 1CT",
            "3Ph4W 3VT 2CT",
            "3Ph4W 3VT 3CT"});
            this.cbPwrSysConfig.Location = new System.Drawing.Point(154, 17);
            this.cbPwrSysConfig.Name = "cbPwrSysConfig";
            this.cbPwrSysConfig.Size = new System.Drawing.Size(160, 21);
            this.cbPwrSysConfig.TabIndex = 1;
            this.cbPwrSysConfig.SelectedIndexChanged += new System.EventHandler(this.cbPwrSysConfig_SelectedIndexChanged);
            // 
            // lbPwrSysConfig
            // 
            this.lbPwrSysConfig.AutoSize = true;
            this.lbPwrSysConfig.Location = new System.Drawing.Point(6, 20);
            this.lbPwrSysConfig.Name = "lbPwrSysConfig";
            this.lbPwrSysConfig.Size = new System.Drawing.Size(142, 13);
            this.lbPwrSysConfig.TabIndex = 0;
            this.lbPwrSysConfig.Text = "Power System Configuration:";
            // 
            // tabPageDiag
            // 
            this.tabPageDiag.Controls.Add(this.btnClear);
            this.tabPageDiag.Controls.Add(this.textBoxMain);
            this.tabPageDiag.Controls.Add(this.label1);
            this.tabPageDiag.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageDiag.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiag.Name = "tabPageDiag";
            this.tabPageDiag.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiag.Size = new System.Drawing.Size(486, 411);
            this.tabPageDiag.TabIndex = 5;
            this.tabPageDiag.Text = "Diagnostics";
            this.tabPageDiag.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(401, 319);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 27);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // textBoxMain
            // 
            this.textBoxMain.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMain.Location = new System.Drawing.Point(8, 51);
            this.textBoxMain.Multiline = true;
            this.textBoxMain.Name = "textBoxMain";
            this.textBoxMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMain.Size = new System.Drawing.Size(468, 240);
            this.textBoxMain.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zallanex Electric iEM3275 LON Energy Meter";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip.Location = new System.Drawing.Point(0, 439);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(494, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.Stretch = false;
            this.statusStrip.TabIndex = 3;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(485, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // iEM3275PluginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 461);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "iEM3275PluginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zallanex Electric iEM3275 Energy Meter Plugin";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageMeterInfo.ResumeLayout(false);
            this.tabPageMeterInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MeterInfoGroupBox.ResumeLayout(false);
            this.MeterInfoGroupBox.PerformLayout();
            this.tabPageEnergy.ResumeLayout(false);
            this.tabPageEnergy.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbTotalEnergy.ResumeLayout(false);
            this.gbTotalEnergy.PerformLayout();
            this.tabPageRMS.ResumeLayout(false);
            this.tabPageRMS.PerformLayout();
            this.gbPowerFact.ResumeLayout(false);
            this.gbPowerFact.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.gbCurrent.ResumeLayout(false);
            this.gbCurrent.PerformLayout();
            this.gbPower.ResumeLayout(false);
            this.gbPower.PerformLayout();
            this.gbVoltage.ResumeLayout(false);
            this.gbVoltage.PerformLayout();
            this.tabPageMeterStatus.ResumeLayout(false);
            this.tabPageMeterStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWireConnectPic)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmPic)).EndInit();
            this.gbDigitalInput.ResumeLayout(false);
            this.gbDigitalInput.PerformLayout();
            this.tabPageMeterConfig.ResumeLayout(false);
            this.tabPageMeterConfig.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlmPkUpSetPoint)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseConst)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSetWirePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCtPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVtPrimary)).EndInit();
            this.tabPageDiag.ResumeLayout(false);
            this.tabPageDiag.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
