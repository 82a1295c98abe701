/*
 * Starts this device form and keeps it updated. ActivatePlugin takes each plugin action, stores
 * its device in theDevice, picks a tab and queues StartPlugin on the thread pool. StartPlugin
 * clears the log and runs IsDeviceResponsive. On success it starts one shared polling timer and
 * fills the meter information boxes from the device's NodeObject configuration properties and the
 * nciMeterVersion network variable; otherwise it logs why monitoring is skipped. The timer calls
 * PollDeviceValues every iNewPollRate seconds, which chooses a poll routine by the selected tab
 * and stops the timer on any error. Work off the UI thread reaches the controls through the
 * Invoke-based helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

//Plugin Framework
using Echelon.LNS.Plugin;

//LNS DB API
using Echelon.LNS.Interop;


namespace ZENRETIX
{
    public partial class iEM3175PluginForm : PluginFormBase
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this form; here it guards the
        /// assignment of theDevice in ActivatePlugin.
        /// </summary>
        public static object Locker_Device = new object();
        /// <summary>
        /// Guards the check-and-create of PollingTimer and b_PollingTimerStarted in StartPlugin.
        /// Several queued StartPlugin calls can race, and only the first should create a timer.
        /// </summary>
        public static object Locker_UpdateTimerStatus = new object();
        private int iNewCommandDly = 7;
        /// <summary>
        /// Polling period in seconds. StartPlugin multiplies it by 1000, so the default of 5 gives
        /// a 5000 ms timer period.
        /// </summary>
        private int iNewPollRate = 5;

        //Constructor for form
        public iEM3175PluginForm()
        {
            
            InitializeComponent();
            // Starts both combo boxes on their first entry, so they show a value before the user
            // picks one.
            cbDIStatus.SelectedIndex = 0;
            cbMultiTariffMode.SelectedIndex = 0;

            Control.CheckForIllegalCrossThreadCalls = false;
            // The one-argument Timer constructor creates a timer with infinite due time and
            // period, so it stays idle until Change is called. InvokeSetStatusText1 arms it for a
            // single shot.
            StatusClearTimer = new System.Threading.Timer(InvokeClearStatusText1);
            // Also created idle. Nothing in this code arms it; ToolProcess runs only once
            // something calls Change on it.
            ToolProcessTimer = new System.Threading.Timer(ToolProcess);

            //Center the plugin dialog 
            this.Location = new System.Drawing.Point((Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }

        /// <summary>
        /// The device that IsDeviceResponsive tests. ActivatePlugin overwrites it for each action,
        /// so after a loop over several actions it holds the last action's device.
        /// </summary>
        private LcaAppDevice theDevice = null;
        private System.Threading.Timer StatusClearTimer = null;
        private System.Threading.Timer ToolProcessTimer = null;
        private int CommandType = 0;
        /// <summary>
        /// True while PollingTimer exists and is running. StartPlugin sets it under
        /// Locker_UpdateTimerStatus, and PollDeviceValues clears it after disposing the timer,
        /// which lets a later StartPlugin create a new timer.
        /// </summary>
        bool b_PollingTimerStarted = false;
        /// <summary>
        /// Created once in StartPlugin with the device as its state, so each tick passes that
        /// device to PollDeviceValues.
        /// </summary>
        private System.Threading.Timer PollingTimer = null;
        private bool bAlarmIconBlink;
        private int processcount = 0;
        private int iSystemType = 0;
        private int iVtConnType = 0;
        private int iCTNum = 0;
        private int iNominalFreq = 0;
        private int iVTSecondary = 0;
        private int iCTSecondary = 0;
        private int iVtPrimary = 0;
        private int iCtPrimary = 0;


        private int lastSystemType = 0;
        private int lastVtConnType = 0;
        private int lastCTNum = 0;
        private int lastNominalFreq = 0;
        private int lastVTSecondary = 0;
        private int lastCTSecondary = 0;
        private int lastVtPrimary = 0;
        private int lastCtPrimary = 0;

        /// <summary>
        /// Runs for each action the plugin framework hands over. The tab is chosen by command id on
        /// the calling thread, while the device work is queued to the thread pool so this method
        /// returns at once.
        /// </summary>
        protected override void ActivatePlugin()
        {
            foreach (Echelon.LNS.Plugin.PluginAction action in Plugin.Actions)
            {
                lock (Locker_Device)
                {
                    // The LcaObject of each action is assumed to be an application device; the
                    // cast throws if it is not.
                    theDevice = (LcaAppDevice)action.LcaObject;
                }
                switch (action.CommandId)
                {
                    // Commissioning opens the meter configuration tab before StartPlugin runs.
                    // StartPlugin checks the selected tab index to decide whether to read the
                    // setup values.
                    case EnumCommandIds.Sb_Cmd_Environment_Commission:
                        this.tabControl.SelectedTab = this.tabPageMeterConfig;
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartPlugin), action.LcaObject);
                        break;

                    case EnumCommandIds.Sb_Cmd_Device_Info:
                        this.tabControl.SelectedTab = this.tabPageMeterInfo;

                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartPlugin), action.LcaObject);
                        break;

                    default:
                        // Every other command id starts the plugin on whichever tab is currently
                        // selected.
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartPlugin), action.LcaObject);
                        break;
                }
            }

        }

        void ResetPlugin()
        {
        }

        /// <summary>
        /// Check if the device is responsive for the test .
        /// </summary>
        /// <returns> result for the test.<para>1: device responsive (test successful). </para><para>0: device didn't respond (test failed)</para><para>-1: can't communicate with device (OffNet)</para><para>-2: unconfigured - device not commissioned yet</para></returns>
        public int IsDeviceResponsive()
        {
            // Gets its result by checking, in this order, the system's management mode, then
            // whether the device has been commissioned, then the device's own self test. Only the
            // last step talks to the device.
            int result;
            // Looks up the network object by the plugin's network name, then takes item 1 of its
            // Systems collection as the system whose management mode is checked.
            LcaNetwork lnet = (LcaNetwork)this.Plugin.DecodeObjectName(EnumClassIds.Network, this.Plugin.NetworkName);
            LcaSystems systems = (LcaSystems)lnet.Systems;
            LcaSystem system = (LcaSystem)systems[1];

            // Check if device is off net, otherwise perform test

            if (system.MgmtMode == EnumSysMgmtMode.Match)
            {
                // not off net
                if (theDevice.HasBeenCommissioned)
                {
                    // run test
                    short testResult = theDevice.Test();

                    // Test returns 0 on a pass. Any nonzero code is reduced to 0 here, and
                    // StartPlugin runs Test again when it needs the actual code for its log.
                    if (testResult == 0)
                        result = (int)CheckComms.COMM_OK;
                    else
                        result = 0; // device responsive, but it failed the test?!
                }
                else
                    result = -2; // device not commissioned
            }
            else
                result = -1; // off net!

            // Possible values are COMM_OK, 0, -2 (not commissioned) and -1 (management mode other
            // than Match).
            return result;

        }

        /// <summary>
        /// Runs on a thread-pool thread with an action's LcaObject as its argument. Every control
        /// update must therefore go through Invoke or BeginInvoke. The device test uses theDevice,
        /// while the property reads below use this argument.
        /// </summary>
        void StartPlugin(Object ob)
        {

            // The cast throws if the state object is not an application device; that exception
            // falls outside the COMException handler below.
            ILcaAppDevice dev = (ILcaAppDevice)ob;

            // Called on a pool thread, so the clear is done on the UI thread like the log lines.
            this.Invoke(new Del(textBoxMain.Clear));

            // LNS lookups and data point reads below report failures as COMException. The handler
            // logs the message and leaves any timer that was already started running.
            try
            {
                // InvokeAddLine blocks until the UI thread has appended the line, so log lines
                // appear in the order they are written here.
                InvokeAddLine(string.Format("AppDevice: \"{0}\"", dev.Name));

                // Test device if it is responsive & measurement type. 

                int testResult = this.IsDeviceResponsive();


                // Only this branch starts polling and reads device details; every other result
                // only logs and sets a status text that stays until replaced.
                if (testResult == (int)CheckComms.COMM_OK)
                {
                    InvokeAddLine("   ...Device Responsive.");
                    // The second argument is the number of seconds before the status text is
                    // cleared; a value of 0 or less keeps the text indefinitely.
                    InvokeSetStatusText1("Device test passed!", (int)StatusBarValue.IDLE);

                    lock (Locker_UpdateTimerStatus)
                    {
                        // Without this flag, each StartPlugin call would add another timer polling
                        // the same device.
                        if (this.b_PollingTimerStarted == false)
                        {
                            // A due time of 1 ms fires the first poll almost immediately, then the
                            // timer repeats every iNewPollRate * 1000 ms. With the default of 5
                            // that is every 5000 ms.
                            this.PollingTimer = new System.Threading.Timer(PollDeviceValues, dev, 1, iNewPollRate * 1000);
                            this.b_PollingTimerStarted = true;
                            InvokeAddLine("Polling Thread Started");
                            // do it only for measurement, configure and commission tab is opened
                            if (tabControl.SelectedIndex == 4)
                            {
                                // Runs once when polling starts, and only if the tab at index 4 is
                                // selected. The four reads run in the order shown, inside the
                                // lock.
                                GetSetupWireInfo();
                                SetLastWireValues();
                                GetPowerAlarmInfo();
                                GetSysDateTime();
                            }
                        }

                    }


                    // Get device details from the node object config properties
                    LcaInterface devInterface = (LcaInterface)dev.Interface;
                    // Device details come from the configuration properties of the LonMark object
                    // named NodeObject on the device's interface.
                    LcaLonMarkObjects lons = (LcaLonMarkObjects)devInterface.LonMarkObjects;
                    LcaLonMarkObject lo = (LcaLonMarkObject)lons["NodeObject"];
                    LcaConfigProperties props = (LcaConfigProperties)lo.ConfigProperties;

                    //read nodeObject
                    LcaConfigProperty prop = (LcaConfigProperty)props["SCPTpartNumber"];
                    // Each property is read as a data point with the same arguments (0, 1); its
                    // FormattedValue is then shown as text.
                    LcaDataPoint dp = (LcaDataPoint)prop.GetDataPoint(0, 1);

                    // On a pool thread, InvokeRequired is true. The value is read into a local
                    // before BeginInvoke, so only the string reaches the UI thread. BeginInvoke
                    // does not wait, so the reads that follow continue at once.
                    if (tbMeterModel.InvokeRequired)
                    {
                        string meterModel = dp.FormattedValue.ToString();
                        Del test = delegate()
                        {
                            this.tbMeterModel.Text = meterModel;
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbMeterModel.Text = dp.FormattedValue.ToString();
                    }

                    prop = (LcaConfigProperty)props["SCPTdevMajVer"];
                    dp = (LcaDataPoint)prop.GetDataPoint(0, 1);
                    // Major version is kept as text and joined with the minor version below. For
                    // example, a major of "2" and a minor of "10" give "2.10".
                    string temp = dp.FormattedValue.ToString();

                    prop = (LcaConfigProperty)props["SCPTdevMinVer"];
                    dp = (LcaDataPoint)prop.GetDataPoint(0, 1);
                    if (tbLonWorksVer.InvokeRequired)
                    {
                        // The minor version string is read now, and the closure captures both
                        // strings; dp is reassigned for the next property before the delegate
                        // runs.
                        string minorVer = dp.FormattedValue.ToString();
                        Del test = delegate()
                        {
                            this.tbLonWorksVer.Text = temp + '.' + minorVer;
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbLonWorksVer.Text = temp + '.' + dp.FormattedValue.ToString();
                    }


                    prop = (LcaConfigProperty)props["SCPToemType"];
                    dp = (LcaDataPoint)prop.GetDataPoint(0, 1);

                    if (tbManufacture.InvokeRequired)
                    {
                        string manufacture = dp.FormattedValue.ToString();
                        Del test = delegate()
                        {
                            this.tbManufacture.Text = manufacture;
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbManufacture.Text = dp.FormattedValue.ToString();
                    }

                    prop = (LcaConfigProperty)props["SCPTmanfDate"];
                    dp = (LcaDataPoint)prop.GetDataPoint(0, 1);

                    if (tbManufactureDT.InvokeRequired)
                    {
                        string manufactureDT = dp.FormattedValue.ToString();
                        Del test = delegate()
                        {
                            this.tbManufactureDT.Text = manufactureDT;
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbManufactureDT.Text = dp.FormattedValue.ToString();
                    }

                    prop = (LcaConfigProperty)props["SCPTserialNumber"];
                    dp = (LcaDataPoint)prop.GetDataPoint(0, 1);

                    if (tbSerialNumber.InvokeRequired)
                    {
                        string serialNumber = dp.FormattedValue.ToString();
                        Del test = delegate()
                        {
                            this.tbSerialNumber.Text = serialNumber;
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbSerialNumber.Text = dp.FormattedValue.ToString();
                    }

                    // Get network variable value nciMeterVersion

                    LcaNetworkVariables nvs = (LcaNetworkVariables)devInterface.NetworkVariables;
                    // The firmware version comes from the nciMeterVersion network variable, looked
                    // up by programmatic name rather than from a configuration property.
                    LcaNetworkVariable netVars = (LcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciMeterVersion");
                    dp = (LcaDataPoint)netVars.GetDataPoint(0);

                    if (tbFirmwareVer.InvokeRequired)
                    {
                        Del test = delegate()
                        {
                            // Unlike the boxes above, this delegate reads dp.FormattedValue on the
                            // UI thread when it runs. That works because dp is not reassigned
                            // after this point.
                            this.tbFirmwareVer.Text = dp.FormattedValue.ToString();
                        };
                        base.BeginInvoke(test);
                    }
                    else
                    {
                        this.tbFirmwareVer.Text = dp.FormattedValue.ToString();
                    }

                }
                else if (testResult == 0)
                {
                    // device not responsive
                    short TestResult = dev.Test();
                    // IsDeviceResponsive only returns 0 for a failed test, so the test is run
                    // again here to log its actual result code.
                    InvokeAddLine(string.Format("  ...looks like there's a problem with the device: test result = {0} (ConstTestResults)", TestResult));
                    // -1 cancels the clear timer, so this failure text stays in the status bar.
                    InvokeSetStatusText1("Device test failed. Not monitoring values.", -1);
                }
                else if (testResult == -2)
                {
                    // device not commissioned yet
                    InvokeAddLine("Device has not been commissioned. Not monitoring device values.");
                    // The status text stays because the delay is -1; the device is not polled.
                    InvokeSetStatusText1("Device has not been commissioned. Not monitoring device values.", -1);
                }
                else
                {
                    //testResult == -1
                    //device is off-net
                    InvokeAddLine("Management mode is 'Defer Config Updates' (OffNet). Not monitoring device values.");
                    // Reached for -1 and for any other result not handled above.
                    InvokeSetStatusText1("Management mode is 'Defer Config Updates' (OffNet). Not monitoring device values.", -1);
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only the exception message is logged here. Polling errors in PollDeviceValues
                // log the full exception text instead.
                InvokeAddLine("Failure accessing device: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends one line to the main log through Invoke, which waits for the UI thread. It can
        /// be called from pool and timer threads alike.
        /// </summary>
        private void InvokeAddLine(string text)
        {
            Del invoker = delegate()
            {
                this.textBoxMain.AppendText(text + Environment.NewLine);
            };
            this.Invoke(invoker);
        }

        /// <summary>
        /// Sets the status label synchronously, then arms or cancels StatusClearTimer. A later call
        /// replaces the delay of an earlier one, because the same timer is changed each time.
        /// </summary>
        private void InvokeSetStatusText1(string text, int secondsUtilCleared)
        {
            Del invoker = delegate()
            {
                this.toolStripStatusLabel1.Text = text;
            };

            this.Invoke(invoker);

            if (secondsUtilCleared > 0)
            {
                // One-shot: for example, 3 seconds becomes a due time of 3000 ms with no period,
                // so InvokeClearStatusText1 runs once.
                StatusClearTimer.Change(secondsUtilCleared * 1000, System.Threading.Timeout.Infinite);
            }
            else
            {
                // Both values infinite stop any pending clear, so a message set with 0 or less is
                // not wiped by a delay set earlier.
                StatusClearTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
        }

        /// <summary>
        /// StatusClearTimer callback. It runs on a pool thread and clears the label through Invoke;
        /// the timer state argument is not used.
        /// </summary>
        private void InvokeClearStatusText1(Object ob)
        {
            Del invoker = delegate()
            {
                this.toolStripStatusLabel1.Text = "";
            };
            this.Invoke(invoker);
        }

        /// <summary>
        /// Timer callback. The state argument is the device passed when the timer was created. Each
        /// tick polls only the values of the selected tab: indexes 0 to 3 map to the four routines
        /// below, and any other index makes the tick do nothing.
        /// </summary>
        public void PollDeviceValues(Object ob)
        {
            try
            {
                switch (tabControl.SelectedIndex)
                {
                    case 0:
                        PollErrorsStatus(ob);
                        break;
                    case 1:
                        PollEnergyMeasValues(ob);
                        break;

                    case 2:
                        PollRMSMeasValues(ob);
                        break;

                    case 3:
                        PollMeterStatusValues(ob);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the poll routine ends polling. The status keeps the message
                // or clears it after a delay, depending on the value of StatusBarValue.ERROR.
                InvokeSetStatusText1("Error Polling Device. Polling Stopped. Please Retry Commission!", (int)StatusBarValue.ERROR);
                InvokeAddLine("Error Polling Device. Polling Stopped. Details:" + Environment.NewLine + ex.ToString());

                // Stop Polling
                if (this.b_PollingTimerStarted == true)
                {
                    // Disposing the timer stops further ticks, and clearing the flag lets the next
                    // StartPlugin create a fresh timer.
                    this.PollingTimer.Dispose();
                    this.b_PollingTimerStarted = false;
                }

            }
        }

        #region controls

        /// <summary>
        /// Designer-created controls below are built and laid out by InitializeComponent in the
        /// constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageEnergy;
        private System.Windows.Forms.TabPage tabPageRMS;
        private System.Windows.Forms.TabPage tabPageMeterInfo;
        private System.Windows.Forms.TabPage tabPageMeterStatus;
        private System.Windows.Forms.TabPage tabPageMeterConfig;
        private System.Windows.Forms.TabPage tabPageDiag;
        /// <summary>
        /// The log box: StartPlugin clears it, and InvokeAddLine appends to it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// Status messages in this code go to toolStripStatusLabel1; these two labels are not
        /// written here.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusText1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusText2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtErrorReport;
        private System.Windows.Forms.GroupBox MeterInfoGroupBox;
        private System.Windows.Forms.TextBox tbManufactureDT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbManufacture;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLonWorksVer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbFirmwareVer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMeterModel;
        private System.Windows.Forms.Label lbMeterModel;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preUninstallPluginToolStripMenuItem;
        private System.Windows.Forms.Button btnClearErrorInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lbTariffDUnit;
        private System.Windows.Forms.TextBox tbTariffD;
        private System.Windows.Forms.Label lbTariffD;
        private System.Windows.Forms.Label lbTariffCUnit;
        private System.Windows.Forms.TextBox tbTariffC;
        private System.Windows.Forms.Label lbTariffC;
        private System.Windows.Forms.Label lbTariffBUnit;
        private System.Windows.Forms.TextBox tbTariffB;
        private System.Windows.Forms.Label lbTariffB;
        private System.Windows.Forms.Label lbTariffAUnit;
        private System.Windows.Forms.TextBox tbTariffA;
        private System.Windows.Forms.Label lbTariffA;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lbPhase3ActEUnit;
        private System.Windows.Forms.TextBox tbPhase3ActE;
        private System.Windows.Forms.Label lbPhase3ActE;
        private System.Windows.Forms.Label lbPhase2ActEUnit;
        private System.Windows.Forms.TextBox tbPhase2ActE;
        private System.Windows.Forms.Label lbPhase2ActE;
        private System.Windows.Forms.Label lbPhase1ActEUnit;
        private System.Windows.Forms.TextBox tbPhase1ActE;
        private System.Windows.Forms.Label lbPhase1ActE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbPartialReactEUnit;
        private System.Windows.Forms.TextBox tbPartialReactE;
        private System.Windows.Forms.Label lbPartialReactE;
        private System.Windows.Forms.Label lbPartialActEUnit;
        private System.Windows.Forms.TextBox tbPartialActE;
        private System.Windows.Forms.Label lbPartialActE;
        private System.Windows.Forms.GroupBox gbTotalEnergy;
        private System.Windows.Forms.Label lbReactEExpUnit;
        private System.Windows.Forms.TextBox tbReactEExp;
        private System.Windows.Forms.Label lbReactEExp;
        private System.Windows.Forms.Label lbReactEImpUnit;
        private System.Windows.Forms.TextBox tbReactEImp;
        private System.Windows.Forms.Label lbReactEImp;
        private System.Windows.Forms.Label lbActEExpUnit;
        private System.Windows.Forms.TextBox tbActEExp;
        private System.Windows.Forms.Label lbActEExp;
        private System.Windows.Forms.Label lbActEImpUnit;
        private System.Windows.Forms.TextBox tbActEImp;
        private System.Windows.Forms.Label lbActEImp;
        private System.Windows.Forms.Button btnResetPartEnergy;
        private System.Windows.Forms.TextBox tbCurrentRate;
        private System.Windows.Forms.Label lbCurrentRate;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnResetInMeterAcc;
        private System.Windows.Forms.Label lbInMeterAccUnit;
        private System.Windows.Forms.TextBox tbInMeterAcc;
        private System.Windows.Forms.Label lbInMeterAcc;
        private System.Windows.Forms.Label lbResetPartEDT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbPowerFact;
        private System.Windows.Forms.Label lbPowerFactUnit;
        private System.Windows.Forms.TextBox tbPowerFactor;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lbFrequencyUnit;
        private System.Windows.Forms.TextBox tbFrequency;
        private System.Windows.Forms.GroupBox gbCurrent;
        private System.Windows.Forms.Label lbCurPhase2;
        private System.Windows.Forms.Label lbCurPhase1;
        private System.Windows.Forms.TextBox tbCurPhaseAvg;
        private System.Windows.Forms.TextBox tbCurPhase3;
        private System.Windows.Forms.TextBox tbCurPhase2;
        private System.Windows.Forms.TextBox tbCurPhase1;
        private System.Windows.Forms.GroupBox gbPower;
        private System.Windows.Forms.Label lbCurPhaseAvgUnit;
        private System.Windows.Forms.Label lbCurPhase3Unit;
        private System.Windows.Forms.Label lbCurPhase2Unit;
        private System.Windows.Forms.Label lbCurPhase1Unit;
        private System.Windows.Forms.Label lbCurAvg;
        private System.Windows.Forms.Label lbCurPhase3;
        private System.Windows.Forms.Label lbActPowerPh3;
        private System.Windows.Forms.Label lbActPowerPh2;
        private System.Windows.Forms.Label lbActPowerPh3Unit;
        private System.Windows.Forms.TextBox tbActPowerPh3;
        private System.Windows.Forms.Label lbActPowerPh2Unit;
        private System.Windows.Forms.Label lbActPowerPh1Unit;
        private System.Windows.Forms.Label lbActPowerPh1;
        private System.Windows.Forms.TextBox tbActPowerPh2;
        private System.Windows.Forms.TextBox tbActPowerPh1;
        private System.Windows.Forms.Label lbAppPowerSumUnit;
        private System.Windows.Forms.Label lbAppPowerSum;
        private System.Windows.Forms.TextBox tbAppPowerSum;
        private System.Windows.Forms.Label lbRctPowerSumUnit;
        private System.Windows.Forms.Label lbActPowerSumUnit;
        private System.Windows.Forms.Label lbRctPowerSum;
        private System.Windows.Forms.Label lbActPowerSum;
        private System.Windows.Forms.TextBox tbRctPowerSum;
        private System.Windows.Forms.TextBox tbActPowerSum;
        private System.Windows.Forms.GroupBox gbVoltage;
        private System.Windows.Forms.Label lbVoltLNAvgUnit;
        private System.Windows.Forms.Label lbVoltLLAvgUnit;
        private System.Windows.Forms.Label lbVoltL3NUnit;
        private System.Windows.Forms.Label lbVoltL3L1Unit;
        private System.Windows.Forms.Label lbVoltLNAvg;
        private System.Windows.Forms.Label lbVoltLLAvg;
        private System.Windows.Forms.Label lbVoltL3N;
        private System.Windows.Forms.Label lbVoltL3L1;
        private System.Windows.Forms.TextBox tbVoltLNAvg;
        private System.Windows.Forms.TextBox tbVoltLLAvg;
        private System.Windows.Forms.TextBox tbVoltL3N;
        private System.Windows.Forms.TextBox tbVoltL3L1;
        private System.Windows.Forms.Label lbVoltL2NUnit;
        private System.Windows.Forms.Label lbVoltL2L3Unit;
        private System.Windows.Forms.Label lbVoltL1NUnit;
        private System.Windows.Forms.Label lbVoltL1L2Unit;
        private System.Windows.Forms.Label lbVoltL2N;
        private System.Windows.Forms.Label lbVoltL2L3;
        private System.Windows.Forms.Label lbVoltL1N;
        private System.Windows.Forms.Label lbVoltL1L2;
        private System.Windows.Forms.TextBox tbVoltL2N;
        private System.Windows.Forms.TextBox tbVoltL2L3;
        private System.Windows.Forms.TextBox tbVoltL1N;
        private System.Windows.Forms.TextBox tbVoltL1L2;
        private System.Windows.Forms.Label lbMeterRunningTime;
        private System.Windows.Forms.Label lbMeterDT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox gbDigitalInput;
        private System.Windows.Forms.Label lbCtrlMode;
        private System.Windows.Forms.TextBox tbCTSecondary;
        private System.Windows.Forms.Label lbCTSecondary;
        private System.Windows.Forms.TextBox tbVTSecondary;
        private System.Windows.Forms.Label lbVTSecondary;
        private System.Windows.Forms.TextBox tbVTNum;
        private System.Windows.Forms.Label lbVTNum;
        private System.Windows.Forms.TextBox tbCTPrimary;
        private System.Windows.Forms.Label lbCTPrimary;
        private System.Windows.Forms.TextBox tbVTPrimary;
        private System.Windows.Forms.Label lbVTPrimary;
        private System.Windows.Forms.TextBox tbCTNum;
        private System.Windows.Forms.Label lbCTNum;
        private System.Windows.Forms.TextBox tbNominalFreq;
        private System.Windows.Forms.Label lbNominalFreq;
        private System.Windows.Forms.TextBox tbVTConnType;
        private System.Windows.Forms.Label lbVTConnType;
        private System.Windows.Forms.TextBox tbSystemType;
        private System.Windows.Forms.Label lbSystemType;
        private System.Windows.Forms.Label lbLastDTValue;
        private System.Windows.Forms.Label lbAlmLastDT;
        private System.Windows.Forms.TextBox tbAlmLastValue;
        private System.Windows.Forms.Label lbAlmLastValue;
        private System.Windows.Forms.PictureBox pbAlarmPic;
        private System.Windows.Forms.TextBox tbPkUpSetPoint;
        private System.Windows.Forms.Label lbPkUpSetPoint;
        private System.Windows.Forms.Label lbAlarmMode;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.TextBox tbPulseConstant;
        private System.Windows.Forms.Label lbPulseConstant;
        private System.Windows.Forms.TextBox tbCtrlMode;
        private System.Windows.Forms.PictureBox pbWireConnectPic;
        private System.Windows.Forms.Label lbAlmLastValueUnit;
        private System.Windows.Forms.Label lbPkUpSetPointUnit;
        private System.Windows.Forms.CheckBox cbAlarmUnAck;
        private System.Windows.Forms.CheckBox cbAlarmAck;
        private System.Windows.Forms.CheckBox cbEnable;
        private System.Windows.Forms.CheckBox cbDisable;
        private System.Windows.Forms.CheckBox cbDIClose;
        private System.Windows.Forms.CheckBox cbDIOpen;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox cbNominalFreq;
        private System.Windows.Forms.Label lbNominalFreqency;
        private System.Windows.Forms.ComboBox cbPwrSysConfig;
        private System.Windows.Forms.Label lbPwrSysConfig;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button btnMultiTariffMode;
        /// <summary>
        /// Set to its first entry in the constructor.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMultiTariffMode;
        private System.Windows.Forms.Label lbMultiTariffMode;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button btnAckAlarm;
        private System.Windows.Forms.Button btnAlarmSet;
        private System.Windows.Forms.NumericUpDown numAlmPkUpSetPoint;
        private System.Windows.Forms.Label lbAlarmPkUpSetPoint;
        private System.Windows.Forms.ComboBox cbPowerAlarmMode;
        private System.Windows.Forms.Label lbPowerAlarm;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button btnInputMetering;
        private System.Windows.Forms.Label lbPulseConst;
        private System.Windows.Forms.NumericUpDown numPulseConst;
        /// <summary>
        /// Also set to its first entry in the constructor.
        /// </summary>
        private System.Windows.Forms.ComboBox cbDIStatus;
        private System.Windows.Forms.Button WireCommand;
        private System.Windows.Forms.PictureBox pbSetWirePic;
        private System.Windows.Forms.NumericUpDown numCtPrimary;
        private System.Windows.Forms.NumericUpDown numVtPrimary;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSystemSync;
        private System.Windows.Forms.Button btnDateTime;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker dtDatePicker;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtTimePicker;
        private System.Windows.Forms.ComboBox cbVtSecondary;
        private System.Windows.Forms.ComboBox cbCtSecondary;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem propagationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem preUninstallPluginToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem comToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commissionDeviceToolStripMenuItem;
        /// <summary>
        /// Target of InvokeSetStatusText1 and InvokeClearStatusText1, always written on the UI
        /// thread through Invoke.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Label label11;

        #endregion

    }
}
