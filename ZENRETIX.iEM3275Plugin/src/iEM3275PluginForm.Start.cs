using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin;

namespace ZENRETIX
{
    public partial class iEM3275PluginForm : PluginFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private int iNewCommandDly = 7;
        private int iNewPollRate = 5;
        private bool b_PollingTimerStarted = false;
        private bool bAlarmIconBlink;

        public iEM3275PluginForm()
        {
            InitializeComponent();
            cbDIStatus.SelectedIndex = 0;
            cbMultiTariffMode.SelectedIndex = 0;

            // Worker threads such as StartPlugin and the timer callbacks touch controls directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Neither timer fires until Change is called on it.
            StatusClearTimer = new System.Threading.Timer(InvokeClearStatusText1);
            ToolProcessTimer = new System.Threading.Timer(ToolProcess);

            //Center the plugin dialog
            this.Location = new System.Drawing.Point((Screen.FromControl(this).WorkingArea.Width - this.Width) / 2, (Screen.FromControl(this).WorkingArea.Height - this.Height) / 2);
        }

        protected override void ActivatePlugin()
        {
            foreach (PluginAction action in Plugin.Actions)
            {
                lock (Locker_Device)
                {
                    theDevice = (LcaAppDevice)action.LcaObject;
                }
                switch (action.CommandId)
                {
                    case EnumCommandIds.Sb_Cmd_Environment_Commission:
                        this.tabControl.SelectedTab = this.tabPageMeterConfig;
                        break;
                    case EnumCommandIds.Sb_Cmd_Device_Info:
                        this.tabControl.SelectedTab = this.tabPageMeterInfo;
                        break;
                }
                // StartPlugin makes blocking device calls, so it runs on a pool thread.
                ThreadPool.QueueUserWorkItem(new WaitCallback(StartPlugin), action.LcaObject);
            }
        }

        /// <returns>1: device responsive; 0: it failed the test; -1: off net; -2: not commissioned</returns>
        public int IsDeviceResponsive()
        {
            LcaNetwork lnet = (LcaNetwork)this.Plugin.DecodeObjectName(EnumClassIds.Network, this.Plugin.NetworkName);
            LcaSystem system = (LcaSystem)((LcaSystems)lnet.Systems)[1];

            if (system.MgmtMode != EnumSysMgmtMode.Match)
                return -1;
            if (!theDevice.HasBeenCommissioned)
                return -2;
            return theDevice.Test() == 0 ? 1 : 0;
        }

        /// <summary>
        /// Runs on a pool thread: logs the device, tests it, starts polling once and fills the
        /// Meter Info boxes from the NodeObject's configuration properties and nciMeterVersion.
        /// </summary>
        void StartPlugin(Object ob)
        {
            ILcaAppDevice dev = (ILcaAppDevice)ob;
            this.Invoke(new Del(textBoxMain.Clear));

            try
            {
                InvokeAddLine(string.Format("AppDevice: \"{0}\"", dev.Name));

                int testResult = this.IsDeviceResponsive();
                if (testResult == 1)
                {
                    InvokeAddLine("   ...Device Responsive.");
                    InvokeSetStatusText1("Device test passed!", 10);

                    lock (Locker_UpdateTimerStatus)
                    {
                        if (this.b_PollingTimerStarted == false)
                        {
                            this.PollingTimer = new System.Threading.Timer(PollDeviceValues, dev, 1, iNewPollRate * 1000);
                            this.b_PollingTimerStarted = true;
                            InvokeAddLine("Polling Thread Started");
                            if (tabControl.SelectedIndex == 4)
                            {
                                GetSetupWireInfo();
                                SetLastWireValues();
                                GetPowerAlarmInfo();
                                GetSysDateTime();
                            }
                        }
                    }

                    LcaInterface devInterface = (LcaInterface)dev.Interface;
                    LcaLonMarkObject lo = (LcaLonMarkObject)((LcaLonMarkObjects)devInterface.LonMarkObjects)["NodeObject"];
                    LcaConfigProperties props = (LcaConfigProperties)lo.ConfigProperties;
                    string meterModel = NodeObjectValue(props, "SCPTpartNumber");
                    string lonWorksVer = NodeObjectValue(props, "SCPTdevMajVer") + '.' + NodeObjectValue(props, "SCPTdevMinVer");
                    string manufacture = NodeObjectValue(props, "SCPToemType");
                    string manufactureDT = NodeObjectValue(props, "SCPTmanfDate");
                    string serialNumber = NodeObjectValue(props, "SCPTserialNumber");

                    LcaNetworkVariables nvs = (LcaNetworkVariables)devInterface.NetworkVariables;
                    LcaDataPoint dp = (LcaDataPoint)((LcaNetworkVariable)nvs.get_ItemByProgrammaticName("nciMeterVersion")).GetDataPoint(0);
                    string firmwareVer = dp.FormattedValue.ToString();

                    Del showMeterInfo = delegate()
                    {
                        this.tbMeterModel.Text = meterModel;
                        this.tbLonWorksVer.Text = lonWorksVer;
                        this.tbManufacture.Text = manufacture;
                        this.tbManufactureDT.Text = manufactureDT;
                        this.tbSerialNumber.Text = serialNumber;
                        this.tbFirmwareVer.Text = firmwareVer;
                    };
                    base.BeginInvoke(showMeterInfo);
                }
                else if (testResult == 0)
                {
                    short TestResult = dev.Test();
                    InvokeAddLine(string.Format("  ...looks like there's a problem with the device: test result = {0} (ConstTestResults)", TestResult));
                    InvokeSetStatusText1("Device test failed. Not monitoring values.", -1);
                }
                else if (testResult == -2)
                {
                    InvokeAddLine("Device has not been commissioned. Not monitoring device values.");
                    InvokeSetStatusText1("Device has not been commissioned. Not monitoring device values.", -1);
                }
                else
                {
                    InvokeAddLine("Management mode is 'Defer Config Updates' (OffNet). Not monitoring device values.");
                    InvokeSetStatusText1("Management mode is 'Defer Config Updates' (OffNet). Not monitoring device values.", -1);
                }
            }
            catch (COMException ex)
            {
                InvokeAddLine("Failure accessing device: " + ex.Message);
            }
        }

        private static string NodeObjectValue(LcaConfigProperties props, string name)
        {
            LcaDataPoint dp = (LcaDataPoint)((LcaConfigProperty)props[name]).GetDataPoint(0, 1);
            return dp.FormattedValue.ToString();
        }

        private void InvokeAddLine(string text)
        {
            Del invoker = delegate()
            {
                this.textBoxMain.AppendText(text + Environment.NewLine);
            };
            this.Invoke(invoker);
        }

        /// <summary>
        /// A positive value clears the text once after that many seconds; otherwise it stays until
        /// replaced.
        /// </summary>
        private void InvokeSetStatusText1(string text, int secondsUtilCleared)
        {
            Del invoker = delegate()
            {
                this.toolStripStatusLabel1.Text = text;
            };
            this.Invoke(invoker);

            if (secondsUtilCleared > 0)
                StatusClearTimer.Change(secondsUtilCleared * 1000, Timeout.Infinite);
            else
                StatusClearTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void InvokeClearStatusText1(Object ob)
        {
            Del invoker = delegate()
            {
                this.toolStripStatusLabel1.Text = "";
            };
            this.Invoke(invoker);
        }

        /// <summary>
        /// Runs on the polling timer's thread; only the tab showing is polled (0 to 3).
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
                InvokeSetStatusText1("Error Polling Device. Polling Stopped. Please Retry Commission!", 15);
                InvokeAddLine("Error Polling Device. Polling Stopped. Details:" + Environment.NewLine + ex.ToString());

                if (this.b_PollingTimerStarted == true)
                {
                    this.PollingTimer.Dispose();
                    this.b_PollingTimerStarted = false;
                }
            }
        }

        private static readonly string[] ErrorReportLines = new string[]
        {
            "[Code 101] - EEPROM error.",
            "[Code 102] - No calibration table.",
            "[Code 201] - Mismatch between frequency settings and frequency measurements.",
            "[Code 202] - Mismatch between wiring settings and wiring inputs.",
            "[Code 203] - Phase Sequence Reverse.",
            "[Code 204] - Total active energy negative due to incorrect voltage and current connections.",
            "[Code 205] - Date and Time are reset due to last power failure.",
            "[Code 206] - Pulse missing due to over speed of energy pulse output.",
            "[Code 207] - Abnormal internal clock function.",
            "[Communication Lost] - Internal data bus communication error."
        };

        /// <summary>
        /// Appends one line for each flag of the comma-separated nvoErrors value that equals 1.
        /// </summary>
        void PollErrorsStatus(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            LcaNetworkVariable nv_Error = nvs.get_ItemByProgrammaticName(@"nvoErrors") as LcaNetworkVariable;
            LcaDataPoint dp_Error = nv_Error.GetDataPoint(0) as LcaDataPoint;
            String[] sArray_ErrVal = (dp_Error.FormattedValue as String).Split(',');

            for (int i = 0; i < ErrorReportLines.Length; i++)
            {
                if (sArray_ErrVal[i] == "1")
                    txtErrorReport.AppendText(ErrorReportLines[i] + Environment.NewLine);
            }
            Thread.Sleep(100);
        }

        void PollEnergyMeasValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            UpdateOnePollValue("nvoTotWhImp", tbActEImp, lbActEImpUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTotWhExp", tbActEExp, lbActEExpUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTotVARhImp", tbReactEImp, lbReactEImpUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTotVARhExp", tbReactEExp, lbReactEExpUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoPartialWh", tbPartialActE, lbPartialActEUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoPartialVARh", tbPartialReactE, lbPartialReactEUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoPh1Wh", tbPhase1ActE, lbPhase1ActEUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoPh2Wh", tbPhase2ActE, lbPhase2ActEUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoPh3Wh", tbPhase3ActE, lbPhase3ActEUnit, nvs, 0.001, 3);
            UpdateCurrentTariffRate("nvoTariffActRate", tbCurrentRate, nvs);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoTariffAWh", tbTariffA, lbTariffAUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTariffBWh", tbTariffB, lbTariffBUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTariffCWh", tbTariffC, lbTariffCUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoTariffDWh", tbTariffD, lbTariffDUnit, nvs, 0.001, 3);
            UpdateDateTime("nvoRstEnergyDT", lbResetPartEDT, nvs);
            Thread.Sleep(100);
            UpdateInputMeterAcc("nvoInMeterAcc", tbInMeterAcc, nvs);
            Thread.Sleep(100);
        }

        void PollRMSMeasValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            UpdateOnePollValue("nvoFrequency", tbFrequency, lbFrequencyUnit, nvs, 1.0, 2);
            UpdatePowerFactor("nvoAvgPwrFactor", tbPowerFactor, lbPowerFactUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoCurrentPh1", tbCurPhase1, lbCurPhase1Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoCurrentPh2", tbCurPhase2, lbCurPhase2Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoCurrentPh3", tbCurPhase3, lbCurPhase3Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoCurrentAvg", tbCurPhaseAvg, lbCurPhaseAvgUnit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL1L2", tbVoltL1L2, lbVoltL1L2Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL2L3", tbVoltL2L3, lbVoltL2L3Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL3L1", tbVoltL3L1, lbVoltL3L1Unit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsLLAvg", tbVoltLLAvg, lbVoltLLAvgUnit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL1N", tbVoltL1N, lbVoltL1NUnit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL2N", tbVoltL2N, lbVoltL2NUnit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsL3N", tbVoltL3N, lbVoltL3NUnit, nvs, 1.0, 3);
            UpdateOnePollValue("nvoVoltsLNAvg", tbVoltLNAvg, lbVoltLNAvgUnit, nvs, 1.0, 3);
            Thread.Sleep(100);
            UpdateOnePollValue("nvoActPowerSum", tbActPowerSum, lbActPowerSumUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoRctPowerSum", tbRctPowerSum, lbRctPowerSumUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoAppPowerSum", tbAppPowerSum, lbAppPowerSumUnit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoActPowerPh1", tbActPowerPh1, lbActPowerPh1Unit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoActPowerPh2", tbActPowerPh2, lbActPowerPh2Unit, nvs, 0.001, 3);
            UpdateOnePollValue("nvoActPowerPh3", tbActPowerPh3, lbActPowerPh3Unit, nvs, 0.001, 3);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Digital input, alarm, wiring, clock and running time. UpdateDIPulseConstant must follow
        /// UpdateDICtrlMode, as it reads the control-mode box.
        /// </summary>
        void PollMeterStatusValues(Object ob)
        {
            LcaAppDevice device = ob as LcaAppDevice;
            LcaNetworkVariables nvs = device.Interface.NetworkVariables as LcaNetworkVariables;

            UpdateDICtrlMode("nciDICtrMode", tbCtrlMode, nvs);
            UpdateDIPulseConstant("nciDIPulseConst", tbPulseConstant, nvs);
            UpdateCheckBoxStatus("nvoDIStatus", cbDIOpen, cbDIClose, nvs);
            UpdateCheckBoxStatus("nciAlmEnable", cbDisable, cbEnable, nvs);
            UpdateCheckBoxStatus("nvoAlmUnAckState", cbAlarmAck, cbAlarmUnAck, nvs);
            Thread.Sleep(100);
            UpdateAlarmPkSetPt("nciAlmPkUpSetPt", tbPkUpSetPoint, nvs);
            UpdateAlarmLastValue("nvoAlmLastValue", tbAlmLastValue, nvs);
            UpdateDateTime("nvoAlmLastTime", lbLastDTValue, nvs);
            UpdateAlarmStatus("nvoAlmStatus", nvs);
            Thread.Sleep(100);
            UpdateWireConfig(nvs);
            UpdateDateTime("nvoDateTime", lbMeterDT, nvs);
            UpdateRunningTime("nvoOpTimer", lbMeterRunningTime, nvs);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Reads one data point, scales it (a multiplier of -1 or lower leaves it raw) and posts the
        /// text to the UI thread.
        /// </summary>
        void UpdateOnePollValue(string nvName, TextBox tb, Label lbUnit, LcaNetworkVariables nvs, double dMultiplier, int iNumDecimalPlaces)
        {
            ILcaNetworkVariable nv_Value = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv_Value.GetDataPoint(0) as ILcaDataPoint;
            float fVal = (float)dtp.Value;
            if (dMultiplier > -1)
            {
                fVal = (float)(fVal * dMultiplier);
            }

            Del refreshElement = delegate()
            {
                tb.Text = fVal.ToString("F" + iNumDecimalPlaces);
            };
            this.BeginInvoke(refreshElement);
        }

        void UpdateCurrentTariffRate(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv_TariffCur = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp_TariffCur = nv_TariffCur.GetDataPoint(0) as ILcaDataPoint;
            int iTariffCur = (int)dtp_TariffCur.Value;

            Del refreshElement = delegate()
            {
                switch (iTariffCur)
                {
                    case 0: tb.Text = "Disable"; break;
                    case 1: tb.Text = "Tariff A"; break;
                    case 2: tb.Text = "Tariff B"; break;
                    case 3: tb.Text = "Tariff C"; break;
                    case 4: tb.Text = "Tariff D"; break;
                    default: tb.Clear(); break;
                }
            };
            this.BeginInvoke(refreshElement);
        }

        /// <summary>2000/1/1 00:00 is an unset timestamp and shows as N/A.</summary>
        void UpdateDateTime(string nvName, Label lb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            string text = dtp.FormattedValue.ToString();
            Del refreshElement = () => { lb.Text = text.Contains("2000/1/1 00:00") ? "N/A" : text; };
            this.BeginInvoke(refreshElement);
        }

        /// <summary>Negative counts show as N/A.</summary>
        void UpdateInputMeterAcc(string nvName, TextBox tb, LcaNetworkVariables nvs)
        {
            ILcaNetworkVariable nv = nvs.get_ItemByProgrammaticName(nvName) as ILcaNetworkVariable;
            ILcaDataPoint dtp = nv.GetDataPoint(0) as ILcaDataPoint;
            int iVal = (int)dtp.Value;
            Del refreshElement = () => { tb.Text = iVal >= 0 ? iVal.ToString() : "N/A"; };
            this.BeginInvoke(refreshElement);
        }
    }
}
