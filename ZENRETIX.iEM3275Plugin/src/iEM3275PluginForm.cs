/*
 * Declares the state of a Windows Forms plugin window derived from PluginFormBase. Most of the
 * fields are controls: a menu strip, a tab control with six pages, grouped text boxes and labels,
 * input controls, and a status strip with a progress bar. Alongside the controls the class keeps
 * an LcaAppDevice reference, three System.Threading.Timer fields and a few integer counters. It
 * also keeps two parallel sets of eight integer settings. The Dispose override releases the
 * components container before handing control to the base form's disposal.
 */
using System.Windows.Forms;
using System.Threading;


using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;
using Echelon.LNS.Plugin.Framework;

namespace ZENRETIX {
	public partial class iEM3275PluginForm : PluginFormBase {
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileFToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		/// <summary>
		/// The six TabPage fields that follow are separate objects from tabControl, so a page shows
		/// only once it is in the control's TabPages collection.
		/// </summary>
		private TabControl tabControl;
		private TabPage tabPageEnergy;
		private TabPage tabPageRMS;
		private TabPage tabPageMeterInfo;
		private TabPage tabPageMeterStatus;
		private TabPage tabPageMeterConfig;
		private TabPage tabPageDiag;
		private TextBox textBoxMain;
		private Label label1;
		private ToolStripMenuItem helpToolStripMenuItem1;
		private GroupBox groupBox1;
		private TextBox txtErrorReport;
		private GroupBox MeterInfoGroupBox;
		private TextBox tbManufactureDT;
		private Label label7;
		private TextBox tbSerialNumber;
		private Label label6;
		private TextBox tbManufacture;
		private Label label5;
		private TextBox tbLonWorksVer;
		private Label label4;
		private TextBox tbFirmwareVer;
		private Label label3;
		private TextBox tbMeterModel;
		private Label lbMeterModel;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem preUninstallPluginToolStripMenuItem;
		private Button btnClearErrorInfo;
		private GroupBox groupBox2;
		private GroupBox groupBox5;
		private Label lbTariffDUnit;
		private TextBox tbTariffD;
		private Label lbTariffD;
		private Label lbTariffCUnit;
		private TextBox tbTariffC;
		private Label lbTariffC;
		private Label lbTariffBUnit;
		private TextBox tbTariffB;
		private Label lbTariffB;
		private Label lbTariffAUnit;
		private TextBox tbTariffA;
		private Label lbTariffA;
		private GroupBox groupBox4;
		private Label lbPhase3ActEUnit;
		private TextBox tbPhase3ActE;
		private Label lbPhase3ActE;
		private Label lbPhase2ActEUnit;
		private TextBox tbPhase2ActE;
		private Label lbPhase2ActE;
		private Label lbPhase1ActEUnit;
		private TextBox tbPhase1ActE;
		private Label lbPhase1ActE;
		private GroupBox groupBox3;
		private Label lbPartialReactEUnit;
		private TextBox tbPartialReactE;
		private Label lbPartialReactE;
		private Label lbPartialActEUnit;
		private TextBox tbPartialActE;
		private Label lbPartialActE;
		private GroupBox gbTotalEnergy;
		private Label lbReactEExpUnit;
		private TextBox tbReactEExp;
		private Label lbReactEExp;
		private Label lbReactEImpUnit;
		private TextBox tbReactEImp;
		private Label lbReactEImp;
		private Label lbActEExpUnit;
		private TextBox tbActEExp;
		private Label lbActEExp;
		private Label lbActEImpUnit;
		private TextBox tbActEImp;
		private Label lbActEImp;
		private Button btnResetPartEnergy;
		private TextBox tbCurrentRate;
		private Label lbCurrentRate;
		private GroupBox groupBox6;
		private Button btnResetInMeterAcc;
		private Label lbInMeterAccUnit;
		private TextBox tbInMeterAcc;
		private Label lbInMeterAcc;
		private Label lbResetPartEDT;
		private Label label2;
		private GroupBox gbPowerFact;
		private Label lbPowerFactUnit;
		private TextBox tbPowerFactor;
		private GroupBox groupBox7;
		private Label lbFrequencyUnit;
		private TextBox tbFrequency;
		private GroupBox gbCurrent;
		private Label lbCurPhase2;
		private Label lbCurPhase1;
		private TextBox tbCurPhaseAvg;
		private TextBox tbCurPhase3;
		private TextBox tbCurPhase2;
		private TextBox tbCurPhase1;
		private GroupBox gbPower;
		private Label lbCurPhaseAvgUnit;
		private Label lbCurPhase3Unit;
		private Label lbCurPhase2Unit;
		private Label lbCurPhase1Unit;
		private Label lbCurAvg;
		private Label lbCurPhase3;
		private Label lbActPowerPh3;
		private Label lbActPowerPh2;
		private Label lbActPowerPh3Unit;
		private TextBox tbActPowerPh3;
		private Label lbActPowerPh2Unit;
		private Label lbActPowerPh1Unit;
		private Label lbActPowerPh1;
		private TextBox tbActPowerPh2;
		private TextBox tbActPowerPh1;
		private Label lbAppPowerSumUnit;
		private Label lbAppPowerSum;
		private TextBox tbAppPowerSum;
		private Label lbRctPowerSumUnit;
		private Label lbActPowerSumUnit;
		private Label lbRctPowerSum;
		private Label lbActPowerSum;
		private TextBox tbRctPowerSum;
		private TextBox tbActPowerSum;
		private GroupBox gbVoltage;
		private Label lbVoltLNAvgUnit;
		private Label lbVoltLLAvgUnit;
		private Label lbVoltL3NUnit;
		private Label lbVoltL3L1Unit;
		private Label lbVoltLNAvg;
		private Label lbVoltLLAvg;
		private Label lbVoltL3N;
		private Label lbVoltL3L1;
		private TextBox tbVoltLNAvg;
		private TextBox tbVoltLLAvg;
		private TextBox tbVoltL3N;
		private TextBox tbVoltL3L1;
		private Label lbVoltL2NUnit;
		private Label lbVoltL2L3Unit;
		private Label lbVoltL1NUnit;
		private Label lbVoltL1L2Unit;
		private Label lbVoltL2N;
		private Label lbVoltL2L3;
		private Label lbVoltL1N;
		private Label lbVoltL1L2;
		private TextBox tbVoltL2N;
		private TextBox tbVoltL2L3;
		private TextBox tbVoltL1N;
		private TextBox tbVoltL1L2;
		private Label lbMeterRunningTime;
		private Label lbMeterDT;
		private Label label9;
		private Label label8;
		private GroupBox groupBox10;
		private GroupBox groupBox9;
		private GroupBox gbDigitalInput;
		private Label lbCtrlMode;
		private TextBox tbCTSecondary;
		private Label lbCTSecondary;
		private TextBox tbVTSecondary;
		private Label lbVTSecondary;
		private TextBox tbVTNum;
		private Label lbVTNum;
		private TextBox tbCTPrimary;
		private Label lbCTPrimary;
		private TextBox tbVTPrimary;
		private Label lbVTPrimary;
		private TextBox tbCTNum;
		private Label lbCTNum;
		private TextBox tbNominalFreq;
		private Label lbNominalFreq;
		private TextBox tbVTConnType;
		private Label lbVTConnType;
		private TextBox tbSystemType;
		private Label lbSystemType;
		private Label lbLastDTValue;
		private Label lbAlmLastDT;
		private TextBox tbAlmLastValue;
		private Label lbAlmLastValue;
		private PictureBox pbAlarmPic;
		private TextBox tbPkUpSetPoint;
		private Label lbPkUpSetPoint;
		private Label lbAlarmMode;
		private Label lbStatus;
		private TextBox tbPulseConstant;
		private Label lbPulseConstant;
		private TextBox tbCtrlMode;
		private PictureBox pbWireConnectPic;
		private Label lbAlmLastValueUnit;
		private Label lbPkUpSetPointUnit;
		private CheckBox cbAlarmUnAck;
		private CheckBox cbAlarmAck;
		private CheckBox cbEnable;
		private CheckBox cbDisable;
		private CheckBox cbDIClose;
		private CheckBox cbDIOpen;
		private GroupBox groupBox8;
		/// <summary>
		/// From here the group fields mix ComboBox, NumericUpDown, DateTimePicker and Button
		/// controls with the text boxes and labels, so each of these groups holds controls that
		/// take user input next to ones that show values.
		/// </summary>
		private ComboBox cbNominalFreq;
		private Label lbNominalFreqency;
		private ComboBox cbPwrSysConfig;
		private Label lbPwrSysConfig;
		private GroupBox groupBox15;
		private GroupBox groupBox14;
		private Button btnMultiTariffMode;
		private ComboBox cbMultiTariffMode;
		private Label lbMultiTariffMode;
		private GroupBox groupBox13;
		private Button btnAckAlarm;
		private Button btnAlarmSet;
		private NumericUpDown numAlmPkUpSetPoint;
		private Label lbAlarmPkUpSetPoint;
		private ComboBox cbPowerAlarmMode;
		private Label lbPowerAlarm;
		private GroupBox groupBox12;
		private Button btnInputMetering;
		private Label lbPulseConst;
		private NumericUpDown numPulseConst;
		private ComboBox cbDIStatus;
		private Button WireCommand;
		private PictureBox pbSetWirePic;
		private NumericUpDown numCtPrimary;
		private NumericUpDown numVtPrimary;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Button btnSystemSync;
		private Button btnDateTime;
		private Label label21;
		private DateTimePicker dtDatePicker;
		private Label label22;
		private DateTimePicker dtTimePicker;
		private ComboBox cbVtSecondary;
		private ComboBox cbCtSecondary;
		private Label label10;
		private ToolStripMenuItem propagationSettingsToolStripMenuItem;
		private ToolStripMenuItem commissionToolStripMenuItem;
		private ToolStripMenuItem commissionDeviceToolStripMenuItem;
		private Button btnClear;
		/// <summary>
		/// The status label and progress bar belong to the status strip, so they appear only while
		/// they are items of that strip.
		/// </summary>
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripProgressBar toolStripProgressBar1;
		private Label label11;
		/// <summary>
		/// A reference field starts as null in C#, so any code that reads theDevice before it is
		/// assigned gets null.
		/// </summary>
		private LcaAppDevice theDevice;
		/// <summary>
		/// System.Threading.Timer callbacks run on thread-pool threads, not on the form's UI
		/// thread, so a callback that touches any control above must go through Invoke or
		/// BeginInvoke. Holding each timer in a field keeps it reachable; a timer with no live
		/// reference can be garbage collected and stop firing.
		/// </summary>
		private System.Threading.Timer StatusClearTimer;
		private System.Threading.Timer ToolProcessTimer;
		/// <summary>
		/// CommandType and processcount are plain int fields that start at 0; nothing here limits
		/// them to a range or guards them against access from timer callbacks and the UI thread at
		/// once.
		/// </summary>
		private int CommandType;
		private int processcount;
		/// <summary>
		/// PollingTimer is a third System.Threading.Timer, so the thread and lifetime rules stated
		/// for StatusClearTimer apply to it too.
		/// </summary>
		private System.Threading.Timer PollingTimer;

		//device propagation configuration setting
		private int iSystemType, iVtConnType, iCTNum, iNominalFreq, iVTSecondary, iCTSecondary, iVtPrimary, iCtPrimary;
		/// <summary>
		/// Each last-prefixed field matches the i-prefixed field with the same suffix on the line
		/// above, in the same order, giving two eight-field sets of the same settings. All sixteen
		/// start at 0, so the two sets compare as equal until one of them is written.
		/// </summary>
		private int lastSystemType, lastVtConnType, lastCTNum, lastNominalFreq, lastVTSecondary, lastCTSecondary, lastVtPrimary, lastCtPrimary;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Dispose(false) runs from the finalizer, where other managed objects may already be
			// finalized, so the container is disposed only when disposing is true. The null check
			// covers the case where no container was ever created.
			if(disposing && (components != null)) {
				// Disposing the container disposes each component registered in it.
				components.Dispose();
			}
			// The base call runs whether or not the container was disposed, so Form and
			// PluginFormBase still release their window handle and child controls.
			base.Dispose(disposing);
		}
	}
}
